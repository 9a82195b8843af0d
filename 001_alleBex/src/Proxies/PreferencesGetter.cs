/*
 * Reads the alignment and spacing preferences from the global user settings; PreferencesSetter
 * writes them back, so a caller can read, change and store them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit;
using alleBex.Core.Revit.RunAlignment;

namespace alleBex
{
    internal static class PreferencesGetter
    {
        internal static AlignmentAndSpacingPreferences Invoke(GlobalUserSettingsDataBase settings) => settings.AlignmentAndSpacingPreferences;
    }
}
