/*
 * Returns the saved form height stored in a user form configuration.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class InstanceHolder915
    {
        internal static int GetSizeHeight(UserFormConfigurationData configuration) => configuration.SizeHeight;
    }
}
