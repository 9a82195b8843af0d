/*
 * Returns the PlacementStart value, a double, of the given Connector3 instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder043
    {
        internal static double Invoke(Connector3 run) => run.PlacementStart;
    }
}
