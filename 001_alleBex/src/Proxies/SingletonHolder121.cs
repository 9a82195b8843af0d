/*
 * Reads the PlacementEnd value of a Connector3 run as a double.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder121
    {
        internal static double Invoke(Connector3 run) => run.PlacementEnd;
    }
}
