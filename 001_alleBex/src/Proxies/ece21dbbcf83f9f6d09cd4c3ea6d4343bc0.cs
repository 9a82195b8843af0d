using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class ece21dbbcf83f9f6d09cd4c3ea6d4343bc0
    {
        internal static int GetLocationX(UserFormConfigurationData configuration) => configuration.LocationX;
    }
}
