/*
 * Reads the Name string from a user form configuration record.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class FormConfigurationNameReader
    {
        internal static string GetName(UserFormConfigurationData configuration) => configuration.Name;
    }
}
