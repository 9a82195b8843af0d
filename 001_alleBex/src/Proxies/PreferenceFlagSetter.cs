/*
 * Sets the RunElevationAlignment flag on the alignment and spacing preferences; only that flag
 * changes, and the other preferences keep their values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.RunAlignment;

namespace alleBex
{
    internal static class PreferenceFlagSetter
    {
        internal static void Invoke(AlignmentAndSpacingPreferences preferences, bool value) => preferences.RunElevationAlignment = value;
    }
}
