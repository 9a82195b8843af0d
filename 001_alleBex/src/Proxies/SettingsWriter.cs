/*
 * Writes value into the DefaultOffset property of the settings object.
 */
using alleBex.Core.Revit;

namespace alleBex
{
    internal static class SettingsWriter
    {
        internal static void Invoke(GlobalUserSettingsDataBase settings, double value) => settings.DefaultOffset = value;
    }
}
