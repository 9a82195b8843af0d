/*
 * Returns the SplitContainers array of split container data from a user form configuration.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SelfInstanceHolder009
    {
        internal static SplitContainerControlData[] GetSplitContainers(UserFormConfigurationData configuration) => configuration.SplitContainers;
    }
}
