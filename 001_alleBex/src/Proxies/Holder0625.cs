/*
 * Returns an auto coupling command's UnionGapByType map from element ids to doubles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0625
    {
        internal static Dictionary<ElementId, double> Invoke(AutoCouplingCommand command) => command.UnionGapByType;
    }
}
