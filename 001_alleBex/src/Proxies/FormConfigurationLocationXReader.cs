/*
 * Reads the LocationX integer stored in a user form configuration record.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class FormConfigurationLocationXReader
    {
        internal static int GetLocationX(UserFormConfigurationData configuration) => configuration.LocationX;
    }
}
