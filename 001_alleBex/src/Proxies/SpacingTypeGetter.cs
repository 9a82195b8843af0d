/*
 * Reads the SpacingType from alignment and spacing preferences; SpacingTypeSetter writes the same
 * property back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.RunAlignment;

namespace alleBex
{
    internal static class SpacingTypeGetter
    {
        internal static SpacingType Invoke(AlignmentAndSpacingPreferences preferences) => preferences.SpacingType;
    }
}
