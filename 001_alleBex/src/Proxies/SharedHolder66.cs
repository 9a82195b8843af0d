/*
 * Returns the nullable PowerShellExecutionOverride setting; null means no override value is set.
 */
using alleBex.Core.Revit;

namespace alleBex
{
    internal static class SharedHolder66
    {
        internal static bool? Invoke(GlobalUserSettingsDataBase settings) => settings.PowerShellExecutionOverride;
    }
}
