/*
 * Reads the ConnectorAvoidance distance from the given routing preferences.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ServiceHolder43
    {
        internal static double Invoke(RoutingPreferences preferences) => preferences.ConnectorAvoidance;
    }
}
