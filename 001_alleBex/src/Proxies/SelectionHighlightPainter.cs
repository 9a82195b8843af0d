/*
 * Returns the End1 value of the given Connector3 as a double.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelectionHighlightPainter
    {
        internal static double Invoke(Connector3 run) => run.End1;
    }
}
