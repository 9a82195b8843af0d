/*
 * Writes the nullable execution override value into the given global user settings object.
 */
using alleBex.Core.Revit;

namespace alleBex
{
    internal static class Nimbus3
    {
        internal static void Invoke(GlobalUserSettingsDataBase settings, bool? value) => settings.PowerShellExecutionOverride = value;
    }
}
