/*
 * Sets the SizeHeight of a UserFormConfigurationData to the given height.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SelfHolder21
    {
        internal static void SetSizeHeight(UserFormConfigurationData configuration, int height) => configuration.SizeHeight = height;
    }
}
