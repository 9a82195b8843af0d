/*
 * Sets the LocationX of a user form configuration to the given integer.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SelfInstanceHolder862
    {
        internal static void SetLocationX(UserFormConfigurationData configuration, int x) => configuration.LocationX = x;
    }
}
