/*
 * Replaces the whole alignment and spacing preferences value in the global user settings with the
 * one passed in; values that are only changed and never passed here stay unstored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit;
using alleBex.Core.Revit.RunAlignment;

namespace alleBex
{
    internal static class PreferencesSetter
    {
        internal static void Invoke(GlobalUserSettingsDataBase settings, AlignmentAndSpacingPreferences preferences) => settings.AlignmentAndSpacingPreferences = preferences;
    }
}
