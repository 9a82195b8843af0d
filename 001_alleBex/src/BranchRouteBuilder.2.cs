/*
 * Walks a Revit connector network outward from the user's initial selection and turns what it
 * finds into branch routes with placement data. AssignFromParameter turns a picked point into a
 * line along the view direction and takes the nearest selected connector as InitialDirection.
 * TraverseConnectors reads InitialDirection and does a breadth-first walk, keeping one flag per
 * (owner id, connector index) key. RefreshConnectorCosts clears Branches and cachedElementInfo and
 * then runs the traversal, linking and grouping steps in order before it computes each run's
 * placement. ResolveWithCache keeps one ElementNode per element id in cachedElementInfo, so later
 * lookups reuse what earlier ones built.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using Element = Autodesk.Revit.DB.Element;

namespace alleBex
{
    internal sealed partial class BranchRouteBuilder
    {
        /// <summary>
        /// Static, so every builder instance reads and replaces the same delegate.
        /// </summary>
        internal static Func<Element, IEnumerable<Connector>, IEnumerable<(Connector loc, double length)>> LineCalculator
        {
            get => lineCalculatorDelegate;
            set => lineCalculatorDelegate = value;
        }

        public BranchRouteBuilder AssignFromParameter(string prompt)
        {
            var scope = new LineSearchScope();
            scope.Owner = this;
            // A failure that is already recorded stops the step but still returns this, so chained
            // calls go on without doing work.
            if (FailureReason != default) return this;
            var ev = ResolvePoint(prompt);
            if (ev is null)
            {
                FailureReason = (Priority)ResourceData.ReadInt32(34832);
                return this;
            }
            // The view direction is negated, and the line is unbound through the picked point, so
            // the distance to it does not depend on depth along the view.
            var ev5 = document.ActiveView.ViewDirection.Negate();
            scope.Segment = Line.CreateUnbound(ev, ev5);
            InitialPickLine = scope.Segment;
            InitialPickPoint = ev;
            // Pairs each selected element with its connectors and keeps the one nearest the pick
            // line; if there are no pairs, the default tuple gives a null connector.
            InitialDirection = EnumerableExtensions.SelectManyPairsCore<Element, Connector>(initialSelection, scope.GetConnectors)
                .OrderBy<(Element, Connector), double>(scope.MeasureConnectorDistance)
                .FirstOrDefault().Item2;
            return this;
        }

        private void RefreshConnectorCosts()
        {
            // Both collections are cleared first so nothing from an earlier run is mixed into this
            // one.
            Branches.Clear();
            cachedElementInfo.Clear();
            TraverseConnectors();
            CreateConnectorLinks();
            BuildNodeGroups();
            foreach (RouteTrace branch in Branches)
            {
                var scope = new ElementScope();
                scope.Owner = this;
                scope.Segment = branch.Line;
                BranchRoute[] routes = branch.Runs;
                // For each run, the seed segment is built from the branch line, each
                // InsulatedSegment is folded into the result, and the total becomes PlacementData.
                for (int i = ResourceData.ReadInt32(34836); i < routes.Length; i += ResourceData.ReadInt32(34840))
                {
                    BranchRoute route = routes[i];
                    var visitor = new ConnectorVisitor();
                    visitor.Result = scope.BuildConnectorSegment(route);
                    foreach (InsulatedSegment path in route.Elements)
                    {
                        visitor.AddToResult(path);
                    }
                    route.PlacementData = visitor.Result;
                }
            }
        }

        private InsulationGeometry[] GetLinesForElement(Element element)
        {
            // Both delegates are created once and kept in DelegateCache fields, so later calls
            // build no new delegate.
            Func<ElementNode, InsulationGeometry[]> selector = DelegateCache.ElementEndpointsSelector;
            if (selector == null)
            {
                selector = new Func<ElementNode, InsulationGeometry[]>(DelegateCache.Singleton.ToChildArray);
                DelegateCache.ElementEndpointsSelector = selector;
            }
            return ResolveWithCache<InsulationGeometry[]>(element, selector,
                DelegateCache.ElementEndpointsWithStateSelector ??= new Func<BranchRouteBuilder, Element, ElementNode, InsulationGeometry[]>(DelegateCache.Singleton.ExpandChildren));
        }

        private ElementType2 ResolveWithCache<ElementType2>(Element element, Func<ElementNode, ElementType2> selector, Func<BranchRouteBuilder, Element, ElementNode, ElementType2> fallback = null)
        {
            // A new empty node is cached only when a fallback exists; with no fallback, an unknown
            // element leaves node null and the method returns default.
            if (!cachedElementInfo.TryGetValue(element.Id, out ElementNode node) && fallback != null)
            {
                node = new ElementNode();
                cachedElementInfo.Add(element.Id, node);
            }
            if (node == null) return default;
            ElementType2 result = selector(node);
            // The fallback runs only when the selector finds nothing on the node, so it can fill
            // in the cached node for later calls.
            if (result != null) return result;
            if (fallback == null) return default;
            return fallback(this, element, node);
        }

        private void TraverseConnectors()
        {
            var context = new TraversalContext();
            context.Owner = this;
            bool noStart = InitialDirection == ConnectorHolder.Value;
            if (!noStart)
            {
                // If a start connector exists but has no owner or connector manager, the method
                // returns before anything is visited.
                if (InitialDirection.Owner == null || InitialDirection.ConnectorManager == null)
                {
                    return;
                }
            }
            Connector start = InitialDirection;
            XYZ origin = start == null
                ? PointRegistry.NoPoint
                : RevitExtensions2.GetCoordinateFrame(start).Item4;
            // The key is the connector's owner id and index; holding a key also marks that
            // connector as visited.
            context.VisitedCache = new Dictionary<(ElementId, int), bool>();
            var queue = new Queue<Connector>();
            Element[] elements = initialSelection;
            for (int i = ResourceData.ReadInt32(34848); i < elements.Length; i += ResourceData.ReadInt32(34880))
            {
                Element element = elements[i];
                ConnectorGroups segment = GetRouteSegment(element);
                Connector[] connectors = segment.Connectors;
                for (int j = ResourceData.ReadInt32(34852); j < connectors.Length; j += ResourceData.ReadInt32(34876))
                {
                    Connector connector = connectors[j];
                    // With no start, every seed gets the same flag. Otherwise a connector that is
                    // not an end connector gets a fixed flag, and an end connector's flag depends
                    // on whether its converted distance from the start origin is within a
                    // threshold.
                    bool isMarked = (noStart
                        ? ResourceData.ReadInt32(34872)
                        : !segment.EndConnectors.Contains(connector)
                            ? ResourceData.ReadInt32(34868)
                            : ((RevitExtensions2.ConvertUnitsForward(RevitExtensions2.GetCoordinateFrame(connector).Item4.DistanceTo(origin)) <= ResourceData.ReadDouble(34856) ? 1 : 0) == ResourceData.ReadInt32(34864) ? 1 : 0)) != 0;
                    context.VisitedCache[GetOwnerIdAndIndex(connector)] = isMarked;
                    queue.Enqueue(connector);
                }
                context.TraverseElement(element, segment);
            }
            // When TraverseBackwards is set, only the selected elements are traversed and the
            // queue is never drained.
            if (TraverseBackwards)
            {
                return;
            }
            while (queue.Any())
            {
                Connector current = queue.Dequeue();
                Connector connected = RevitExtensions2.FindConnectedConnector(current);
                if (connected == null) continue;
                // Connectors already in the cache are skipped, so each connector is expanded at
                // most once even when the network has loops.
                if (context.VisitedCache.ContainsKey(GetOwnerIdAndIndex(connected))) continue;
                Element next = connected.Owner;
                Func<Element, bool> filter = TraverseFilter;
                int excluded;
                if (filter == null)
                {
                    excluded = ResourceData.ReadInt32(34884);
                }
                else
                {
                    excluded = (filter(next) ? 1 : 0) == ResourceData.ReadInt32(34888) ? 1 : 0;
                }
                if (excluded != 0) continue;
                bool currentMarked = context.VisitedCache[GetOwnerIdAndIndex(current)];
                // An unmarked connector spreads only when there is no start or
                // IncludePartialElements is set.
                if (noStart || currentMarked || IncludePartialElements)
                {
                    bool add = (currentMarked ? 1 : 0) == ResourceData.ReadInt32(34892);
                    context.VisitedCache[GetOwnerIdAndIndex(connected)] = (context.VisitedCache[GetOwnerIdAndIndex(current)] ? 1 : 0) == ResourceData.ReadInt32(34896);
                    ConnectorGroups nextSegment = GetRouteSegment(next);
                    Connector[] nextConnectors = nextSegment.Connectors;
                    for (int k = ResourceData.ReadInt32(34900); k < nextConnectors.Length; k += ResourceData.ReadInt32(34908))
                    {
                        Connector other = nextConnectors[k];
                        (ElementId, int) connectedKey = GetOwnerIdAndIndex(connected);
                        (ElementId, int) otherKey = GetOwnerIdAndIndex(other);
                        // The connector reached through the link keeps the add flag, and the other
                        // connectors of that element get a flag derived from it; all of them are
                        // queued for the next round.
                        bool value = connectedKey.Item1 == otherKey.Item1 && connectedKey.Item2 == otherKey.Item2
                            ? add
                            : (add ? 1 : 0) == ResourceData.ReadInt32(34904);
                        context.VisitedCache[GetOwnerIdAndIndex(other)] = value;
                        queue.Enqueue(other);
                    }
                    context.TraverseElement(next, nextSegment);
                }
            }
        }
    }
}
