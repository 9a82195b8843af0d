/*
 * Holds a traversal builder, its array of branch runs and a line together, and flattens every
 * run's insulated segments into their Revit elements and element ids.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal sealed class RouteTrace
    {
        public RouteTrace(BranchRouteBuilder traversal, BranchRoute[] runs, Line line)
        {
            Traversal = traversal;
            Runs = runs;
            Line = line;
        }

        public BranchRouteBuilder Traversal { get; }
        public BranchRoute[] Runs { get; }
        public Line Line { get; }

        /// <summary>
        /// Each call re-enumerates Runs lazily, in array order, and keeps duplicates that appear
        /// across runs.
        /// </summary>
        public IEnumerable<ElementId> GetElementIds() => GetElements().Select(e => e.Id);
        public IEnumerable<Element> GetElements() => EnumerateRunItems().Select(r => r.RevitElement);
        public IEnumerable<InsulatedSegment> EnumerateRunItems() => Runs.SelectMany(t => t.Elements);
    }
}
