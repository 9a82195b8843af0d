/*
 * Casts an object to GlobalUserSettingsDataBase; other types throw InvalidCastException, and null
 * passes through.
 */
using alleBex.Core.Revit;

namespace alleBex
{
    internal static class GlobalUserSettingsCaster
    {
        internal static GlobalUserSettingsDataBase CastToGlobalUserSettings(object value) => (GlobalUserSettingsDataBase)value;
    }
}
