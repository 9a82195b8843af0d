/*
 * Writes a new SpacingType into alignment and spacing preferences; this is the same property that
 * SpacingTypeGetter reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.RunAlignment;

namespace alleBex
{
    internal static class SpacingTypeSetter
    {
        internal static void Invoke(AlignmentAndSpacingPreferences preferences, SpacingType value) => preferences.SpacingType = value;
    }
}
