/*
 * Supplies the small delegate bodies and captured-state classes that a branch-route builder for
 * Revit elements, connectors and lines uses inside its queries. DelegateCache passes element
 * nodes, branch routes and insulated segments through shared static invokers, so LINQ chains can
 * filter, project and flatten them. The scope classes each carry a Line segment and the owning
 * builder, so that distances and route spans along that line come from one projection.
 * TraversalContext resolves the cached node for an element and may record a connector pair on it,
 * and ConnectorMatchContext and the visited cache decide which connectors it picks. ElementChain
 * checks whether a connector leads to an element in an excluded id set.
 */
namespace alleBex
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Autodesk.Revit.DB;

    internal sealed partial class BranchRouteBuilder
    {
        internal sealed partial class DelegateCache
        {
            /// <summary>
            /// Reads the node from the pair's value through Slot073, takes its Flint value and
            /// compares it with the shared CachedValueHolder value. The result is true when
            /// ColorEqualityHelper reports the two as equal.
            /// </summary>
            internal bool IsValueNonNull(KeyValuePair<ElementId, ElementNode> pair)
            {
                return ColorEqualityHelper.AreEqual(
                    Flint.Invoke(Slot073.Read(ref pair)), CachedValueHolder.CachedValue);
            }

            /// <summary>
            /// Reads the pair's key through InstanceHolder0226 rather than through pair.Key.
            /// </summary>
            internal ElementId GetKeyId(KeyValuePair<ElementId, ElementNode> pair)
            {
                return InstanceHolder0226.Read(ref pair);
            }

            /// <summary>
            /// Returns the same array instance typed as a sequence, so no copy is made.
            /// </summary>
            internal IEnumerable<Element> AsElementSequence(Element[] elements)
            {
                return elements;
            }

            internal CachedValueType SelectCachedValue(ElementNode node)
            {
                return Flint.Invoke(node);
            }

            /// <summary>
            /// Same body as SelectCachedValue.
            /// </summary>
            internal CachedValueType SelectCachedValue2(ElementNode node)
            {
                return Flint.Invoke(node);
            }

            internal BranchRoute SelectBranchConnector(ElementNode node)
            {
                return Texture.Invoke(node);
            }

            internal BranchRoute IdentityConnector(BranchRoute connector)
            {
                return connector;
            }

            /// <summary>
            /// Expands a route into the insulated segments that SingletonHolder051 yields for it.
            /// BuildConnectorSegment uses the same invoker to build its wires.
            /// </summary>
            internal IEnumerable<InsulatedSegment> SelectPathConnectors(BranchRoute connector)
            {
                return SingletonHolder051.Invoke(connector);
            }

            internal IEnumerable<BranchRoute> SelectBranchConnectors(RouteTrace branch)
            {
                return Holder0155.Invoke(branch);
            }

            internal IEnumerable<InsulatedSegment> SelectPathConnectors2(BranchRoute connector)
            {
                return SingletonHolder051.Invoke(connector);
            }

            internal Element GetPathElement(InsulatedSegment pathConnector)
            {
                return StaticHolder128.Invoke(pathConnector);
            }

            internal Connector3 GetConnectorInfo(BranchRoute connector)
            {
                return SingletonHolder0148.Invoke(connector);
            }

            /// <summary>
            /// Keeps only pairs that carry a segment, because GetInsulationGeometries passes Item2
            /// straight to ServiceHolder162.
            /// </summary>
            internal bool HasSecondItem(ValueTuple<BranchRoute, InsulatedSegment> pair)
            {
                return pair.Item2 != null;
            }

            /// <summary>
            /// Wraps the single geometry in a one-item sequence. A SelectMany can then pair it with
            /// its source tuple and produce the nested shape that GetPointsOfPair and FlattenTriple
            /// take.
            /// </summary>
            internal IEnumerable<InsulationGeometry> GetInsulationGeometries(ValueTuple<BranchRoute, InsulatedSegment> pair)
            {
                return EnumerableExtensions.ToSingleItemEnumerable<InsulationGeometry>(
                    ServiceHolder162.Invoke(pair.Item2));
            }

            internal IEnumerable<XYZ> GetPointsOfPair(
                ValueTuple<ValueTuple<BranchRoute, InsulatedSegment>, InsulationGeometry> entry)
            {
                return EnumerableExtensions.ToEnumerable<XYZ>(
                    RevitExtensions2.GetEndpoints(
                        SegmentLineReader.Invoke(entry.Item2)));
            }

            /// <summary>
            /// Unnests the pair, for example ((route, segment), geometry) becomes (route, segment,
            /// geometry).
            /// </summary>
            internal ValueTuple<BranchRoute, InsulatedSegment, InsulationGeometry> FlattenTriple(
                ValueTuple<ValueTuple<BranchRoute, InsulatedSegment>, InsulationGeometry> entry)
            {
                return new ValueTuple<BranchRoute, InsulatedSegment, InsulationGeometry>(
                    entry.Item1.Item1, entry.Item1.Item2, entry.Item2);
            }

            internal InsulatedSegment GetSecondItem(ValueTuple<BranchRoute, InsulatedSegment, InsulationGeometry> triple)
            {
                return triple.Item2;
            }

            /// <summary>
            /// Drops the geometry and links only the route and its segment.
            /// </summary>
            internal ElementRun ToConnectorLink(ValueTuple<BranchRoute, InsulatedSegment, InsulationGeometry> triple)
            {
                return new ElementRun(triple.Item1, triple.Item2);
            }

            /// <summary>
            /// Ignores both routes and passes the flag through unchanged.
            /// </summary>
            internal bool SelectFlag(BranchRoute first, BranchRoute second, bool flag)
            {
                return flag;
            }

            internal CachedValueType SelectCachedValue3(ElementNode node)
            {
                return Flint.Invoke(node);
            }

            internal InsulationGeometry GetInsulationGeometry(InsulatedSegment pathConnector)
            {
                return ServiceHolder162.Invoke(pathConnector);
            }

            internal IEnumerable<XYZ> GetPointsOfSegment(InsulationGeometry geometry)
            {
                return EnumerableExtensions.ToEnumerable<XYZ>(
                    RevitExtensions2.GetEndpoints(
                        SegmentLineReader.Invoke(geometry)));
            }

            internal CachedValueType SelectCachedValue4(ElementNode node)
            {
                return Flint.Invoke(node);
            }

            /// <summary>
            /// Builds a RouteTrace from the route that Texture yields for the node.
            /// </summary>
            internal RouteTrace ToOwnerSet(ElementNode node)
            {
                return BranchFactory.Invoke(Texture.Invoke(node));
            }

            internal BranchRoute SelectConnectorOfNode(ElementNode node)
            {
                return Texture.Invoke(node);
            }

            internal CachedValueType SelectCachedValue5(ElementNode node)
            {
                return Flint.Invoke(node);
            }

            internal CachedValueType SelectCachedValue6(ElementNode node)
            {
                return Flint.Invoke(node);
            }

            internal CachedValueType SelectCachedValue7(ElementNode node)
            {
                return Flint.Invoke(node);
            }

            internal CachedValueType SelectCachedValue8(ElementNode node)
            {
                return Flint.Invoke(node);
            }
        }

        /// <summary>
        /// Owner and Segment must be assigned before either method runs. GetConnectors dereferences
        /// Owner, and the distance measure projects onto Segment.
        /// </summary>
        private sealed class LineSearchScope
        {
            public BranchRouteBuilder Owner;
            public Line Segment;

            internal IEnumerable<Connector> GetConnectors(Element element)
            {
                return SelfHolder0352.Invoke(Owner.GetRouteSegment(element));
            }

            /// <summary>
            /// Takes the connector from the tuple and reads its point through SelfHolder422. That
            /// point is projected against Segment and the projection is reduced to a distance, so
            /// connectors can be ranked by how far they lie from the line.
            /// </summary>
            internal double MeasureConnectorDistance(ValueTuple<Element, Connector> entry)
            {
                return InstanceHolder0392.Invoke(SingletonHolder0749.Invoke(Segment, SelfHolder422.Invoke(entry.Item2)));
            }
        }

        private sealed partial class ElementScope
        {
            public Line Segment;
            public BranchRouteBuilder Owner;
            public Func<XYZ, double> DistanceFunc;

            /// <summary>
            /// Gives each route a span along Segment. Both endpoints of the route's line are
            /// projected onto Segment. Inner bounds are then the lower projection plus the owner's
            /// start offset and the upper projection minus the value read by SentinelHolder100.
            /// </summary>
            internal Connector3 BuildConnectorSegment(BranchRoute connector)
            {
                var endPoints = RevitExtensions2.GetEndpoints(Holder0165.Invoke(connector));
                XYZ start = endPoints.Item1;
                XYZ end = endPoints.Item2;

                var min = SingletonHolder042.Invoke(SingletonHolder0749.Invoke(Segment, start));
                var max = SingletonHolder042.Invoke(SingletonHolder0749.Invoke(Segment, end));
                // Orders the projections whatever the route's direction, for example projections 5
                // and 2 become min 2 and max 5.
                if (min > max)
                {
                    var swap = max;
                    max = min;
                    min = swap;
                }

                // Builds one wire per insulated segment of the route.
                Wire[] wires = SingletonHolder051
                    .Invoke(connector)
                    .Select(CreateWire).ToArray();

                return new Connector3(connector, min,
                    max, min + StartOffsetReader.Read(Owner),
                    max - SentinelHolder100.Read(Owner), wires);
            }

            /// <summary>
            /// Uses the same projection as BuildConnectorSegment, so these distances can be
            /// compared with connector spans.
            /// </summary>
            internal double ProjectDistance(XYZ point)
            {
                return SingletonHolder042.Invoke(SingletonHolder0749.Invoke(Segment, point));
            }
        }

        private sealed class ConnectorVisitor
        {
            public Connector3 Result;

            /// <summary>
            /// Result must be set first, because each segment is attached to it through
            /// InstanceHolder0407.
            /// </summary>
            internal void AddToResult(InsulatedSegment pathConnector)
            {
                InstanceHolder0407.Invoke(pathConnector, Result);
            }
        }

        private sealed class TraversalContext
        {
            public BranchRouteBuilder Owner;
            public Dictionary<(ElementId, int), bool> VisitedCache;

            /// <summary>
            /// Resolves the element's node through the owner's cache. It then records a connector
            /// pair on the node when two conditions hold: the node's cached value does not match
            /// the stored one, and the segment's connector count equals a resource-read number.
            /// </summary>
            internal bool TraverseElement(Element element, ConnectorGroups segment)
            {
                var match = new BranchRouteBuilder.ConnectorMatchContext();
                var owner = Owner;
                Element current = element;
                // Creates the selector delegate once and stores it in a static field, so later
                // traversals reuse it.
                var identitySelector = DelegateCache.IdentitySelector ?? (DelegateCache.IdentitySelector = new Func<ElementNode, ElementNode>(DelegateCache.Singleton.Identity));

                ElementNode node = owner.ResolveWithCache<ElementNode>
                    (
                        current,
                        identitySelector,
                        DelegateCache.StatefulIdentitySelector ?? (DelegateCache.StatefulIdentitySelector = new Func<BranchRouteBuilder, Element, ElementNode, ElementNode>(DelegateCache.Singleton.ReturnState))
                    );
                // When the node's value already equals the stored CachedValue, the method returns
                // at once and records nothing.
                if (ColorEqualityHelper.AreEqual(
                        Flint.Invoke(node),
                        CachedValueHolder.CachedValue))
                    return ResourceData.ReadInt32(104860) != 0;
                // Only segments whose connector count equals the resource-read value go on to
                // pairing.
                if ((int)ConnectorArrayLengthReader.CountConnectors(
                        InstanceHolder0184.Invoke(segment)) ==
                    ResourceData.ReadInt32(104864))
                {
                    BranchRouteBuilder.ConnectorMatchContext context = match;
                    // Takes the first connector that the visited cache marks, otherwise the first
                    // connector of all. First throws when the segment has no connectors.
                    Connector connector =
                        InstanceHolder0184
                            .Invoke(segment)
                            .FirstOrDefault(IsUnvisitedConnector) ??
                        InstanceHolder0184
                            .Invoke(segment)
                            .First();
                    context.TargetConnector = connector;
                    if (match.TargetConnector is not null)
                    {
                        // The peer is the first connector for which IsTargetConnector holds
                        // against the chosen target.
                        var peer =
                            InstanceHolder0184
                                .Invoke(segment)
                                .FirstOrDefault(match
                                    .IsTargetConnector);
                        if (peer is not null)
                        {
                            ElementNode host = node;
                            Connector target = match.TargetConnector;
                            var frame = RevitExtensions2.GetCoordinateFrame(match
                                    .TargetConnector);
                            // Stores the target and the peer, each with Item4 of its coordinate
                            // frame, on the resolved node.
                            InstanceHolder06510.Invoke(host, new CachedValueType(target, frame.Item4, peer, RevitExtensions2.GetCoordinateFrame(peer).Item4));
                        }
                    }
                }

                return ResourceData.ReadInt32(104868) != 0;
            }

            /// <summary>
            /// Looks up the connector's (owner id, index) key in VisitedCache through SelfHolder26.
            /// It returns the lookup result ANDed with the bool that comes back by ref, so it is
            /// true only when both are true.
            /// </summary>
            internal bool IsUnvisitedConnector(Connector connector)
            {
                bool visited = default;
                return SelfHolder26
                    .Invoke(VisitedCache,
                        BranchRouteBuilder
                            .GetOwnerIdAndIndex(connector), ref visited) & visited;
            }
        }

        private sealed class ConnectorMatchContext
        {
            public Connector TargetConnector;

            /// <summary>
            /// Turns reference identity with TargetConnector into 1 or 0 and compares that with a
            /// resource-read value. Whether a match means the same connector or a different one
            /// depends on that value.
            /// </summary>
            internal bool IsTargetConnector(Connector connector)
            {
                return ((object)connector == (object)TargetConnector ? 1 : 0) ==
                    ResourceData.ReadInt32(104872);
            }
        }

        private sealed class ElementChain
        {
            public HashSet<ElementId> ExcludedIds;
            public Func<Connector, bool> ConnectorFilter;

            /// <summary>
            /// Follows the connector to its connected element. When there is none, the id from
            /// ElementIdCache is used instead.
            /// </summary>
            internal bool IsExcludedConnector(Connector connector)
            {
                Element connected = RevitExtensions2.GetConnectedElement(connector);
                ElementId id = connected == null
                            ? ElementIdCache.Cache
                            : SingletonHolder1314.Read(connected);
                // A found id is tested against ExcludedIds. With no id, the result comes from a
                // resource-read value.
                if (id is not null)
                {
                    return
                        HostSetContains.Invoke(ExcludedIds, id);
                }

                return ResourceData.ReadInt32(104876) != 0;
            }
        }
    }
}
