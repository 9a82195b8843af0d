/*
 * Holds a fixed array of insulated segments, a line and a builder reference, all set once in the
 * constructor, plus a trace and placement data that callers assign afterwards. GetElementIds
 * builds on EnumerateElements, which maps each segment to its Revit element.
 */
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed class BranchRoute
    {
        private readonly BranchRouteBuilder traversal;
        private readonly InsulatedSegment[] elements;
        private readonly Line line;
        /// <summary>
        /// These two fields start at their type's default value and change only through the Branch
        /// and PlacementData setters.
        /// </summary>
        private RouteTrace branch;
        private Connector3 placementData;

        public BranchRoute(BranchRouteBuilder traversal, InsulatedSegment[] elements, Line line)
        {
            this.traversal = traversal;
            this.elements = elements;
            this.line = line;
        }

        public BranchRouteBuilder Traversal => traversal;

        public InsulatedSegment[] Elements => elements;

        public Line Line => line;

        public RouteTrace Branch
        {
            get
            {
                return branch;
            }

            set
            {
                branch = value;
            }
        }

        public Connector3 PlacementData
        {
            get
            {
                return placementData;
            }

            set
            {
                placementData = value;
            }
        }

        /// <summary>
        /// The projection is deferred, so ids are read from the segments only when the result is
        /// enumerated.
        /// </summary>
        public IEnumerable<ElementId> GetElementIds()
        {
             return this.EnumerateElements().Select(el => el.Id);
        }

        public IEnumerable<Element> EnumerateElements()
        {
            return this.Elements.Select(segment => segment.RevitElement);
        }
    }
}
