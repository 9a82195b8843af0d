/*
 * Returns the PowerShellExecutionLimit value from the global user settings.
 */
using alleBex.Core.Revit;

namespace alleBex
{
    internal static class Holder534
    {
        internal static int Invoke(GlobalUserSettingsDataBase settings) => settings.PowerShellExecutionLimit;
    }
}
