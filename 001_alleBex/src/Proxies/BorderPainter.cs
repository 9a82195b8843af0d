/*
 * Reads the HorizontalTolerance value from a set of routing preferences and returns it unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class BorderPainter
    {
        internal static double Invoke(RoutingPreferences preferences) => preferences.HorizontalTolerance;
    }
}
