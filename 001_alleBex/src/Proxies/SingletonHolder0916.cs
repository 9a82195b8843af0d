/*
 * Returns BranchRouteBuilder.LineCalculator, a function that pairs an element's connectors with
 * double values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0916
    {
        internal static Func<Element, IEnumerable<Connector>, IEnumerable<(Connector, double)>> GetDistanceSelector() => BranchRouteBuilder.LineCalculator;
    }
}
