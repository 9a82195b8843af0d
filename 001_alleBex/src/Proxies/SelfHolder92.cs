/*
 * Returns the alignment and spacing preferences stored on the given global user settings object.
 */
using alleBex.Core.Revit;
using alleBex.Core.Revit.RunAlignment;

namespace alleBex
{
    internal static class SelfHolder92
    {
        internal static AlignmentAndSpacingPreferences GetPreferences(GlobalUserSettingsDataBase settings) => settings.AlignmentAndSpacingPreferences;
    }
}
