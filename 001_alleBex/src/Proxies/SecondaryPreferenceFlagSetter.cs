/*
 * Writes the given flag into the preferences' RunHorizontalSpacing property; the change stays on
 * that preferences object for later readers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.RunAlignment;

namespace alleBex
{
    internal static class SecondaryPreferenceFlagSetter
    {
        internal static void Invoke(AlignmentAndSpacingPreferences preferences, bool value) => preferences.RunHorizontalSpacing = value;
    }
}
