/*
 * Reads the vertical tolerance double from the routing preferences and passes it back unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder1073
    {
        internal static double Invoke(RoutingPreferences preferences) => preferences.VerticalTolerance;
    }
}
