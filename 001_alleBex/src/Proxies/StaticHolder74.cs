/*
 * Stores an array of split container data on a user form configuration, replacing any earlier
 * array.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class StaticHolder74
    {
        internal static void SetSplitContainers(UserFormConfigurationData configuration, SplitContainerControlData[] data) => configuration.SplitContainers = data;
    }
}
