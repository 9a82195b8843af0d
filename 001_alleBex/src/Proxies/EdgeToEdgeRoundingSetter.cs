/*
 * Writes the edge-to-edge rounding into alignment and spacing preferences, replacing the value
 * EdgeToEdgeRoundingGetter reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.RunAlignment;

namespace alleBex
{
    internal static class EdgeToEdgeRoundingSetter
    {
        internal static void Invoke(AlignmentAndSpacingPreferences preferences, double value) => preferences.EdgeToEdgeRounding = value;
    }
}
