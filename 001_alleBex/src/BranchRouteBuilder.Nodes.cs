using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed partial class BranchRouteBuilder
    {
        /// <summary>
        /// What the builder has worked out for one element, kept in the element cache by id: its
        /// connector groups, its lines, the connector pair it is traversed through, and the route
        /// it ends up in. Every part starts unset and is filled on first use.
        /// </summary>
        internal sealed class ElementNode
        {
            public ConnectorGroups Groups { get; set; }

            public InsulationGeometry[] Lines { get; set; }

            public CachedValueType State { get; set; }

            public BranchRoute Route { get; set; }
        }

        /// <summary>
        /// The two connectors an element is traversed through, each with the vector taken from its
        /// coordinate frame.
        /// </summary>
        internal sealed record CachedValueType(Connector FirstConnector, XYZ FirstVector, Connector SecondConnector, XYZ SecondVector);
            /// <summary>
        /// Cache of the predicate delegates the builder creates on first use.
        /// </summary>
        internal static class PredicateCache
        {
            public static Func<Connector, bool> ConnectorFilter;
        }

        /// <summary>
        /// The iterator behind <see cref="EnumerateElementGroups"/>: it walks the same segments
        /// that <see cref="GetRouteSegments"/> yields for <see cref="Root"/>.
        /// </summary>
        sealed partial class ElementArrayIterator
        {
            private IEnumerator<Element[]> segments;

            bool IEnumerator.MoveNext()
            {
                if (segments == null)
                {
                    element = Root;
                    segments = Owner.GetRouteSegments(element).GetEnumerator();
                }
                if (segments.MoveNext())
                {
                    current = segments.Current;
                    return true;
                }
                current = null;
                return false;
            }

            Element[] IEnumerator<Element[]>.Current => current;

            object IEnumerator.Current => current;

            void IEnumerator.Reset() => throw new NotSupportedException();

            IEnumerator<Element[]> IEnumerable<Element[]>.GetEnumerator()
            {
                if (segments == null && initialThreadId == Environment.CurrentManagedThreadId)
                {
                    return this;
                }
                return new ElementArrayIterator(state) { Owner = Owner, Root = Root };
            }

            IEnumerator IEnumerable.GetEnumerator() => ((IEnumerable<Element[]>)this).GetEnumerator();
        }
            /// <summary>
        /// The margin by which run spans and taps are widened; the same tolerance as
        /// <see cref="UnitScale"/>.
        /// </summary>
        internal static double Clearance => UnitScale;

        /// <summary>
        /// The lines of an element as the builder measures it: one line between the two
        /// connectors of a fabricated part or accessory, otherwise one line for each connector.
        /// </summary>
        internal IEnumerable<InsulationGeometry> EnumerateElementLines(Element element)
        {
            return new ConnectorEnumerator(-2) { Owner = this, SourceElement = element };
        }

        private sealed partial class ElementScope
        {
            /// <summary>
            /// The segment as a wire along <see cref="Segment"/>: its two ends and the taps of its
            /// secondary connectors, each projected onto the line, with the builder's connector
            /// avoidance.
            /// </summary>
            internal Wire CreateWire(InsulatedSegment segment)
            {
                double first = ProjectDistance(segment.LineInfo.Endpoint1);
                double second = ProjectDistance(segment.LineInfo.Endpoint2);
                (double, double)[] taps = (segment.ConnectorInfo?.SecondaryConnectors ?? Array.Empty<Connector>())
                    .Select(connector =>
                    {
                        double position = ProjectDistance(connector.Origin);
                        double half = connector.Shape == ConnectorProfileType.Round ? connector.Radius : connector.Width / 2.0;
                        return (position - half, position + half);
                    })
                    .ToArray();
                return new Wire(segment, Math.Min(first, second), Math.Max(first, second), taps, Owner.SpacingConfiguration?.ConnectorAvoidance ?? 0.0);
            }
        }
    }
}
