/*
 * Walks chains of connected Revit fabrication parts to pick connectors and build route segments
 * between parts. CollectConnectedIds follows neighbours one at a time through FindNextElement, and
 * FindConnectorPair uses the resulting chain to move a connector to the far end of a run.
 * CreateSegment builds a source route and then a target route, feeding the first route's reference
 * line, flip and connector into the second. GetConnector and FindBestConnector choose a connector
 * on a part, either by side or by the part's connected neighbour. Counts, indices, sides and flags
 * come from ResourceData values rather than literals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed partial class FabricationRouter
    {
        /// <summary>
        /// Recursively appends connected part ids to ids and returns a copy of them as an array. It
        /// stops without adding anything when element is null, already collected, or not in
        /// SpoolDimensionalblePartIds. ids must hold at least one id, because the previous part is
        /// read from its last entry.
        /// </summary>
        private ElementId[] CollectConnectedIds(Element element, 
            List<ElementId> ids, bool isStrict, 
            View view = null, ElementFilter2 filter = null)
        {
            ElementContext context = new ElementContext();
            context.Element = element;
            if (context.Element == null || ids.Contains(context.Element.Id) || !SpoolDimensionalblePartIds.Contains(context.Element.Id))
            {
                return ids.ToArray();
            }
            // The previous part has to be read before the current id is added, or Last() would
            // return the element itself.
            FabricationPart previousPart = context.Element.Document.GetElement(ids.Last()) as FabricationPart;
            ids.Add(context.Element.Id);
            // When the filter accepts the element, the chain ends with that element included. The
            // default filter is ShouldInclude on a fresh ElementContext.
            if ((filter ?? new ElementFilter2(context.ShouldInclude)).Invoke(context.Element, previousPart, view, isStrict))
            {
                return ids.ToArray();
            }
            // The ids collected so far are passed as excluded ids, so the walk cannot step back
            // into parts it has already visited.
            Element next = FindNextElement(context.Element, ids, ResourceData.ReadInt32(55184) != 0);
            return CollectConnectedIds(next, ids, isStrict, view, filter);
        }

        /// <summary>
        /// Gets the element's connector pair in the router's View, then returns the first connected
        /// element that passes the search's connector match and both element predicates, or null.
        /// </summary>
        private Element FindNextElement(Element element, IList<ElementId> connectedIds, bool flag)
        {
            ConnectedElementSearch search = new ConnectedElementSearch();
            search.Owner = this;
            search.ExcludedIds = connectedIds;
            search.Flag = flag;
            RevitExtensions2.TryGetConnectorPair(element, out search.First, out search.Second, View);
            return RevitExtensions2.GetConnectedElements(element, search.MatchesConnector).Where(search.IsInExcludedIds).Where(search.IsAllowedElement).FirstOrDefault();
        }

        /// <summary>
        /// Returns the given part and connector unchanged unless a connected spool part leads to a
        /// chain. In that case it returns the last part of the chain and one of its connectors.
        /// </summary>
        private (FabricationPart, Connector) FindConnectorPair(FabricationPart part, Connector connector, 
            bool isRoot)
        {
            FabricationIdFilter filter = new FabricationIdFilter();
            (FabricationPart, Connector) result = default;
            result = (part, connector);
            Connector connected = RevitExtensions2.FindConnectedConnector(connector);
            if (connected == null || !SpoolDimensionalblePartIds.Contains(connected.Owner.Id))
            {
                return result;
            }
            FabricationPart connectedPart = connected.Owner as FabricationPart;
            // Seeding the list with part.Id gives CollectConnectedIds its previous part and keeps
            // the walk from turning back into part.
            List<ElementId> visited = new List<ElementId>(ResourceData.ReadInt32(55188));
            visited.Add(part.Id);
            filter.AllowedIds = CollectConnectedIds(connectedPart, visited, ResourceData.ReadInt32(55192) != 0, null, null).ToList();
            if (EnumerableExtensions.IsNullOrEmpty(filter.AllowedIds))
            {
                return result;
            }
            FabricationPart lastPart = part.Document.GetElement(filter.AllowedIds.Last()) as FabricationPart;
            // For a routable last part, one entry counted back from the end is removed. lastPart
            // is re-read only while enough entries remain.
            if (FabricationQueries.IsRoutable(lastPart, isRoot))
            {
                filter.AllowedIds.RemoveAt(filter.AllowedIds.Count - ResourceData.ReadInt32(55196));
                if (filter.AllowedIds.Count > ResourceData.ReadInt32(55200))
                {
                    lastPart = part.Document.GetElement(filter.AllowedIds.Last()) as FabricationPart;
                }
            }
            if (filter.AllowedIds.Count >= ResourceData.ReadInt32(55204))
            {
                // Connectors that pass IsAllowedFabricationPart are preferred, with lastPart's
                // first connector as the fallback. The result changes only when the chosen
                // connector has an origin.
                Connector value = RevitExtensions2.GetConnectors(lastPart)
                                   .Where(filter.IsAllowedFabricationPart)
                                   .DefaultIfEmpty(RevitExtensions2.GetConnectors(lastPart).FirstOrDefault())
                                   .FirstOrDefault();
                if (!RevitExtensions2.HasNoOrigin(value))
                {
                    result.Item1 = lastPart;
                    result.Item2 = value;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns an existing candidate when TryFindExisting finds one; otherwise it builds source
        /// and target routes and pairs them as Start and End.
        /// </summary>
        private ConnectorCandidate CreateSegment(FabricationPart targetPart, RouteResult relation, FabricationPart sourcePart, 
            Line line, bool isUpstream, bool isDownstream, bool isRoot, bool isVisited = false)
        {
            PartTraversalState state;
            state.IsVisited = isVisited;
            state.Relation = relation;
            state.Owner = this;
            state.SourcePart = sourcePart;
            state.IsUpstream = isUpstream;
            state.IsDownstream = isDownstream;
            state.IsRoot = isRoot;
            state.TargetPart = targetPart;
            ConnectorSide sourceSide = (ConnectorSide)ResourceData.ReadInt32(55208);
            ConnectorSide targetSide = (ConnectorSide)ResourceData.ReadInt32(55212);
            state.Side = null;
            // For two different parts, a straight target gets an early lookup and then switches to
            // its own sides. A tap target yields null without building any route.
            if (state.TargetPart.Id != state.SourcePart.Id)
            {
                if (state.TargetPart.IsAStraight())
                {
                    if (TryFindExisting(ref state))
                    {
                        return state.Side;
                    }
                    sourceSide = (ConnectorSide)ResourceData.ReadInt32(55216);
                    targetSide = (ConnectorSide)ResourceData.ReadInt32(55220);
                }
                else if (state.TargetPart.IsATap())
                {
                    return null;
                }
            }
            if (TryFindExisting(ref state))
            {
                return state.Side;
            }
            Connector startConnector = null;
            // A start connector is looked up only for the configured target side, and its origin
            // guides the source route.
            if ((int)targetSide == ResourceData.ReadInt32(55224))
            {
                startConnector = FindBestConnector(state.TargetPart, null);
            }
            RouteResult sourceRoute = BuildRoute(state.SourcePart, ResourceData.ReadInt32(55228) != 0, line, ResourceData.ReadInt32(55232) != 0, startConnector != null ? startConnector.Origin : null, state.IsUpstream, state.IsDownstream, sourceSide, state.IsRoot, null, ResourceData.ReadInt32(55236) != 0);
            // The target route must be built after the source route, because it takes the source
            // route's ReferenceLine, IsFlipped and OnConnector.
            state.Relation = BuildRoute(state.TargetPart, ResourceData.ReadInt32(55240) != 0, sourceRoute.ReferenceLine, sourceRoute.IsFlipped, null, state.IsUpstream, state.IsDownstream, targetSide, state.IsRoot, sourceRoute.OnConnector, ResourceData.ReadInt32(55244) != 0);
            if (state.Relation.ReferenceLine != null)
            {
                // If only the target route found a reference line, the source route borrows it.
                if (sourceRoute.ReferenceLine == null)
                {
                    sourceRoute.ReferenceLine = state.Relation.ReferenceLine;
                }
            }
            ConnectorCandidate candidate = new ConnectorCandidate();
            candidate.End = state.Relation;
            candidate.Start = sourceRoute;
            return candidate;
        }

        /// <summary>
        /// Returns null when there are too few spool part ids. Otherwise the search starts from the
        /// first id when elementId matches it, and from the last id in every other case.
        /// </summary>
        private RouteResult ResolveSegment(ElementId elementId)
        {
            if (SpoolDimensionalblePartIds.Length <= ResourceData.ReadInt32(55328))
            {
                return null;
            }
            ElementId startId = (SpoolDimensionalblePartIds.First() == elementId) ? SpoolDimensionalblePartIds.First() : SpoolDimensionalblePartIds.Last();
            return SharedDimensionCoordinates.FindSegmentMatching(startId, null, SpoolDimensionalblePartIds);
        }

        /// <summary>
        /// The configured side delegates to FindBestConnector. Upstream gives the pair's first
        /// connector and any other side gives the second. It throws when the part has no connector
        /// pair.
        /// </summary>
        private Connector GetConnector(FabricationPart part, ConnectorSide side, Connector endConnector = null)
        {
            if ((int)side == ResourceData.ReadInt32(55332))
            {
                return FindBestConnector(part, endConnector);
            }
            Connector first, second;
            if (RevitExtensions2.TryGetConnectorPair(part, out first, out second, null))
            {
                if (side != ConnectorSide.Upstream)
                {
                    return second;
                }
                return first;
            }
            throw new InvalidOperationException();
        }

        /// <summary>
        /// Finds the first connected neighbour that passes IsListed and narrows the connectors to
        /// those matching the one facing it. It then keeps connected connectors on the same
        /// endpoint and returns the lowest by ComputeOrder, or null.
        /// </summary>
        private Connector FindBestConnector(FabricationPart part, Connector endConnector = null)
        {
            ConnectorRangeFilter filter = new ConnectorRangeFilter();
            filter.Owner = this;
            filter.EndConnector = endConnector;
            Element neighbor = RevitExtensions2.GetConnectedElements(part, null).FirstOrDefault(filter.IsListed);
            IEnumerable<Connector> connectors = RevitExtensions2.GetConnectors(part);
            filter.StartConnector = RevitExtensions2.FindConnectorTo(part, neighbor);
            if (filter.StartConnector != null)
            {
                connectors = connectors.Where(filter.HasSameIdAs);
            }
            return connectors
                .Where(ConnectorCache2.Instance.IsConnected)
                .Where(filter.IsSameEndpoint)
                .OrderBy(filter.ComputeOrder)
                .FirstOrDefault();
        }
    }
}
