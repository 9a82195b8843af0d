/*
 * Writes the given integer to the PowerShellExecutionLimit setting of a GlobalUserSettingsDataBase
 * instance.
 */
using alleBex.Core.Revit;

namespace alleBex
{
    internal static class InstanceHolder0639
    {
        internal static void Invoke(GlobalUserSettingsDataBase settings, int value) => settings.PowerShellExecutionLimit = value;
    }
}
