/*
 * Builds branch routes from chains of connected elements and then gathers those routes into
 * traces. CreateConnectorLinks walks the elements behind the non-null nodes, resolves the element
 * groups (chains) each element belongs to, and caches them by member id. For each qualifying chain
 * it builds InsulatedSegment objects, derives a connecting center line, creates a BranchRoute, and
 * passes it to each segment and to the node of each segment's element. BuildNodeGroups reads the
 * distinct routes back from the same nodes, joins neighboring routes breadth first into groups,
 * wraps each group in a RouteTrace, and passes that trace to every route and segment in it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed partial class BranchRouteBuilder
    {
        /// <summary>
        /// Turns each qualifying chain into one BranchRoute, and routes each segment and its node
        /// back to it.
        /// </summary>
        private void CreateConnectorLinks()
        {
            // Maps element ids to already computed chains, so an element that appeared in an
            // earlier element's chains reuses them instead of calling EnumerateElementGroups
            // again.
            Dictionary<ElementId, Element[][]> chainsById = InstanceHolder00810.Call();
            Dictionary<ElementId, ElementNode> nodesById = Holder154.Call(this);
            // Only node entries whose value is not null contribute; their keys are turned back
            // into elements through RevitExtensions2.ToElements.
            Autodesk.Revit.DB.Element[] elements = System.Linq.Enumerable.ToArray<Autodesk.Revit.DB.Element>(RevitExtensions2.ToElements(System.Linq.Enumerable.Select<System.Collections.Generic.KeyValuePair<Autodesk.Revit.DB.ElementId, ElementNode>, Autodesk.Revit.DB.ElementId>(System.Linq.Enumerable.Where<System.Collections.Generic.KeyValuePair<Autodesk.Revit.DB.ElementId, ElementNode>>(nodesById, DelegateCache.ElementIdEntryPredicate ?? (DelegateCache.ElementIdEntryPredicate = new Func<System.Collections.Generic.KeyValuePair<Autodesk.Revit.DB.ElementId, ElementNode>, bool>(DelegateCache.Singleton.IsValueNonNull))), DelegateCache.ElementIdEntrySelector ?? (DelegateCache.ElementIdEntrySelector = new Func<System.Collections.Generic.KeyValuePair<Autodesk.Revit.DB.ElementId, ElementNode>, Autodesk.Revit.DB.ElementId>(DelegateCache.Singleton.GetKeyId))), Host029.Call(this)));
            Autodesk.Revit.DB.Element[][] chains = null;
            // Loop start and step here, and in the other loops, come from ResourceData rather than
            // literals.
            for (int index = ResourceData.ReadInt32(34912); index < ElementArrayLengthReader2.GetLength(elements); index = index + ResourceData.ReadInt32(34996))
            {
                Autodesk.Revit.DB.Element element = elements[index];
                // The lookup fills chains by ref when the element's id is already mapped; on a
                // miss the chains are computed below.
                if (!ThumbnailCache.Invoke(chainsById, SingletonHolder1314.Invoke(element), ref chains))
                {
                    chains = System.Linq.Enumerable.ToArray<Autodesk.Revit.DB.Element[]>(EnumerateElementGroups(element));
                    // Every member of every computed chain is stored against the same chains
                    // array. A member that occurs in several chains, or in chains of several
                    // elements, ends up under one key with the last array written.
                    System.Collections.Generic.IEnumerator<Autodesk.Revit.DB.Element> memberEnumerator = ServiceHolder412.Invoke(System.Linq.Enumerable.SelectMany<Autodesk.Revit.DB.Element[], Autodesk.Revit.DB.Element>(chains, DelegateCache.ElementsAsEnumerable ?? (DelegateCache.ElementsAsEnumerable = new Func<Autodesk.Revit.DB.Element[], System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.Element>>(DelegateCache.Singleton.AsElementSequence))));
                    try
                    {
                        while (ViewFilter.Invoke(memberEnumerator))
                        {
                            Autodesk.Revit.DB.Element chainMember = SingletonHolder0469.Invoke(memberEnumerator);
                            SingletonHolder0556.Invoke(chainsById, SingletonHolder1314.Invoke(chainMember), chains);
                        }
                    }
                    finally
                    {
                        // The enumerator is disposed in the finally block even if storing a member
                        // throws.
                        if (memberEnumerator != null)
                        {
                            InstanceHolder0177.Invoke(memberEnumerator);
                        }
                    }
                }
                Autodesk.Revit.DB.Element[][] chainList = chains;
                for (int chainIndex = ResourceData.ReadInt32(34916); chainIndex < ElementNestedArrayLengthReader.GetLength(chainList); chainIndex = chainIndex + ResourceData.ReadInt32(34992))
                {
                    Autodesk.Revit.DB.Element[] chain = chainList[chainIndex];
                    // A fresh ElementChain per chain keeps ExcludedIds and the lazily created
                    // ConnectorFilter from leaking between chains.
                    BranchRouteBuilder.ElementChain chainState = new BranchRouteBuilder.ElementChain();
                    // The chain is processed when any test holds: its length differs from the
                    // stored count, its indexed member fails the primary selector, or that
                    // member's line count is at or below the stored threshold. It is skipped only
                    // when all three fail.
                    if (ElementArrayLengthReader2.GetLength(chain) != ResourceData.ReadInt32(34920) || ResolveWithCache<CachedValueType>(chain[ResourceData.ReadInt32(34924)], DelegateCache.PrimaryCandidateSelector ?? (DelegateCache.PrimaryCandidateSelector = new Func<ElementNode, CachedValueType>(DelegateCache.Singleton.SelectCachedValue)), null) == null || OpaqueArrayLength.GetLength(GetLinesForElement(chain[ResourceData.ReadInt32(34928)])) <= ResourceData.ReadInt32(34932))
                    {
                        System.Collections.Generic.List<InsulatedSegment> segments = JsonSerializerHelper.Call();
                        // IsExcludedConnector, used through ConnectorFilter below, consults this
                        // set of the chain's own element ids.
                        chainState.ExcludedIds = EnumerableExtensions.ToSet<Autodesk.Revit.DB.ElementId>(RevitExtensions2.ToElementIds(chain));
                        for (int memberIndex = ResourceData.ReadInt32(34936); memberIndex < ElementArrayLengthReader2.GetLength(chain); memberIndex = memberIndex + ResourceData.ReadInt32(34968))
                        {
                            Autodesk.Revit.DB.Element member = chain[memberIndex];
                            // Members that the secondary selector resolves to null, or that have
                            // no geometry, add no segment.
                            if (ResolveWithCache<CachedValueType>(member, DelegateCache.SecondaryCandidateSelector ?? (DelegateCache.SecondaryCandidateSelector = new Func<ElementNode, CachedValueType>(DelegateCache.Singleton.SelectCachedValue2)), null) != null)
                            {
                                InsulationGeometry[] geometries = GetLinesForElement(member);
                                if (System.Linq.Enumerable.Any<InsulationGeometry>(geometries))
                                {
                                    ConnectorGroups routeSegment = GetRouteSegment(member);
                                    Autodesk.Revit.DB.Connector[] connectors = InstanceHolder0184.Invoke(routeSegment);
                                    // With exactly the stored number of geometries, the segment
                                    // takes connectors and geometry at fixed indexes. Otherwise
                                    // the geometry is chosen by matching a connector's point.
                                    if (OpaqueArrayLength.GetLength(geometries) == ResourceData.ReadInt32(34940))
                                        SelfInstanceHolder125.Invoke(segments, new InsulatedSegment(this, member, routeSegment, connectors[ResourceData.ReadInt32(34944)], connectors[ResourceData.ReadInt32(34948)], connectors[ResourceData.ReadInt32(34952)], geometries[ResourceData.ReadInt32(34956)]));
                                    else
                                    {
                                        BranchRouteBuilder.ConnectorPairState pairState = new BranchRouteBuilder.ConnectorPairState();
                                        // The connector picked by the chain's filter supplies the
                                        // point used to choose among several geometries.
                                        var openConnector = System.Linq.Enumerable.FirstOrDefault<Autodesk.Revit.DB.Connector>(connectors, chainState.ConnectorFilter ?? (chainState.ConnectorFilter = new Func<Autodesk.Revit.DB.Connector, bool>(chainState.IsExcludedConnector)));
                                        pairState.Point = PointReader.Invoke(Holder033.Invoke(Slot0202.Invoke(openConnector)));
                                        // First throws InvalidOperationException if no geometry
                                        // matches the connector point.
                                        var matchingGeometry = System.Linq.Enumerable.First<InsulationGeometry>(geometries, new Func<InsulationGeometry, bool>(pairState.IsSamePoint));
                                        SelfInstanceHolder125.Invoke(segments, new InsulatedSegment(this, member, routeSegment, connectors[ResourceData.ReadInt32(34960)], connectors[ResourceData.ReadInt32(34964)], openConnector, matchingGeometry));
                                    }
                                }
                            }
                        }
                        // A chain that produced no segments gets no route.
                        if (System.Linq.Enumerable.Any<InsulatedSegment>(segments))
                        {
                            Autodesk.Revit.DB.Line centerLine = BuildConnectingLine(segments);
                            // End connectors are only compared when the segment count exceeds the
                            // stored minimum.
                            if (Host009.Invoke(segments) > ResourceData.ReadInt32(34972))
                            {
                                // The start connector comes from one indexed segment's element and
                                // the end connector from another, both indexes read from
                                // ResourceData.
                                Autodesk.Revit.DB.Connector startConnector = FindSecondaryConnector(StaticHolder128.Invoke(ServiceHolder19.Invoke(segments, ResourceData.ReadInt32(34976))));
                                Autodesk.Revit.DB.Connector endConnector = FindFirstConnector(StaticHolder128.Invoke(ServiceHolder19.Invoke(segments, ResourceData.ReadInt32(34980))));
                                Autodesk.Revit.DB.XYZ startPoint = SelfHolder422.Invoke(startConnector);
                                // Only the direction of the start connector's frame is used below.
                                var (frameX, frameY, frameZ, frameDirection) = RevitExtensions2.GetCoordinateFrame(startConnector);
                                // A point is derived from the start point and frame direction and
                                // measured against the end connector's point. When that measure is
                                // at most the stored tolerance, JuniperHollow is applied to the
                                // segment list before the route is built from it.
                                if (SingletonHolder042.Invoke(SingletonHolder0749.Invoke(Vectors.Call(startPoint, frameDirection), SelfHolder422.Invoke(endConnector))) <= ResourceData.ReadDouble(34984))
                                {
                                    JuniperHollow.Invoke(segments);
                                }
                            }
                            BranchRoute route = new BranchRoute(this, Holder0402.Invoke(segments), centerLine);
                            foreach (var segment in segments)
                            {
                                // The route is handed to the node found under the segment
                                // element's id and to the segment itself.
                                Holder946.Invoke(Holder864.Invoke(Holder154.Call(this), SingletonHolder1314.Invoke(StaticHolder128.Invoke(segment))), route);
                                InstanceHolder03311.Invoke(segment, route);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Collects routes into connected groups, turns each group into a RouteTrace, and passes
        /// traces down to routes and segments. It relies on routes already being present on the
        /// nodes.
        /// </summary>
        private void BuildNodeGroups()
        {
            // filterContext supplies FilterElements, which gives a route's neighbors, and
            // BuildResult, which turns a group into a trace.
            BranchRouteBuilder.ElementFilterContext filterContext = new BranchRouteBuilder.ElementFilterContext();
            filterContext.Owner = this;
            // Null routes are dropped and repeats removed, because many nodes can carry the same
            // route.
            filterContext.Elements = System.Linq.Enumerable.ToArray<BranchRoute>(System.Linq.Enumerable.Distinct<BranchRoute>(EnumerableExtensions.WhereNotNull<BranchRoute>(System.Linq.Enumerable.Select<ElementNode, BranchRoute>(SingletonHolder0897.Invoke(Holder154.Call(this)), DelegateCache.OwnerSelector ?? (DelegateCache.OwnerSelector = new Func<ElementNode, BranchRoute>(DelegateCache.Singleton.SelectBranchConnector))))));
            // The neighbor map is computed once per route. Distinct above keeps ToDictionary from
            // throwing on duplicate keys.
            Dictionary<BranchRoute, BranchRoute[]> neighborsByRoute = System.Linq.Enumerable.ToDictionary<BranchRoute, BranchRoute, BranchRoute[]>(System.Linq.Enumerable.ToArray<BranchRoute>(filterContext.Elements), DelegateCache.OwnerPassthrough ?? (DelegateCache.OwnerPassthrough = new Func<BranchRoute, BranchRoute>(DelegateCache.Singleton.IdentityConnector)), new Func<BranchRoute, BranchRoute[]>(filterContext.FilterElements));
            List<List<BranchRoute>> groups = StaticHolder40.Call();
            HashSet<BranchRoute> visited = RouteSetFactory.Call();
            BranchRoute[] routes = filterContext.Elements;
            // Example: A neighbors B, B neighbors C, and D has no neighbors. From A the queue
            // yields the group {A, B, C}. B and C are then skipped as visited, and D forms {D}.
            for (int routeIndex = ResourceData.ReadInt32(35000); routeIndex < ParameterSetArrayLengthReader.GetLength(routes); routeIndex = routeIndex + ResourceData.ReadInt32(35020))
            {
                var route = routes[routeIndex];
                // The start route is not marked visited here; it is queued first so it always
                // joins its own group.
                if (!SingletonHolder0662.Invoke(visited, route))
                {
                    // The start route and its direct neighbors are queued before the walk begins.
                    List<BranchRoute> group = SharedHolder072.Call();
                    Queue<BranchRoute> pending = Holder11112.Call();
                    DefaultHolder04.Invoke(pending, route);
                    BranchRoute[] neighbors = NeighborLookup.Invoke(neighborsByRoute, route);
                    for (int neighborIndex = ResourceData.ReadInt32(35004); neighborIndex < ParameterSetArrayLengthReader.GetLength(neighbors); neighborIndex = neighborIndex + ResourceData.ReadInt32(35008))
                    {
                        var neighbor = neighbors[neighborIndex];
                        DefaultHolder04.Invoke(pending, neighbor);
                    }
                    // A dequeued route that is already visited is dropped without expanding its
                    // neighbors. This is how cycles in the neighbor map end.
                    while (System.Linq.Enumerable.Any<BranchRoute>(pending))
                    {
                        BranchRoute current = QueueReader.Invoke(pending);
                        if (!SingletonHolder0662.Invoke(visited, current))
                        {
                            Holder0774.Invoke(group, current);
                            bool added = HolderHotelTwo.Invoke(visited, current);
                            // The neighbors variable is reused for the current route's neighbors;
                            // the start route's list is no longer needed.
                            neighbors = NeighborLookup.Invoke(neighborsByRoute, current);
                            for (int nextIndex = ResourceData.ReadInt32(35012); nextIndex < ParameterSetArrayLengthReader.GetLength(neighbors); nextIndex = nextIndex + ResourceData.ReadInt32(35016))
                            {
                                var next = neighbors[nextIndex];
                                DefaultHolder04.Invoke(pending, next);
                            }
                        }
                    }
                    // A group holds at least its start route; it is added and becomes a trace.
                    SharedHolder55.Invoke(groups, group);
                }
            }
            // BuildResult maps each group to a RouteTrace, and the resulting traces are handed to
            // the collection returned by IndigoGadget.Call(this).
            InstanceHolder202.Invoke(IndigoGadget.Call(this), System.Linq.Enumerable.Select<List<BranchRoute>, RouteTrace>(groups, filterContext.BuildResult));
            // Traces are read back from that same collection to link routes and segments to them.
            foreach (var trace in IndigoGadget.Call(this))
            {
                BranchRoute[] traceRoutes = Holder0155.Invoke(trace);
                for (int traceRouteIndex = ResourceData.ReadInt32(35024); traceRouteIndex < ParameterSetArrayLengthReader.GetLength(traceRoutes); traceRouteIndex = traceRouteIndex + ResourceData.ReadInt32(35036))
                {
                    BranchRoute traceRoute = traceRoutes[traceRouteIndex];
                    // Each route in a trace is assigned that trace before its segments are
                    // visited.
                    TraceAssigner.Invoke(traceRoute, trace);
                    var routeSegments = SingletonHolder051.Invoke(traceRoute);
                    for (int segmentIndex = ResourceData.ReadInt32(35028); segmentIndex < ItemArrayMeasure.GetItemCount(routeSegments); segmentIndex = segmentIndex + ResourceData.ReadInt32(35032))
                    {
                        InsulatedSegment routeSegment = routeSegments[segmentIndex];
                        // Each segment gets its route again and then the trace, so segment, route
                        // and trace refer to one another consistently.
                        InstanceHolder03311.Invoke(routeSegment, traceRoute);
                        OmicronHolder.Invoke(routeSegment, trace);
                    }
                }
            }
        }
    }
}
