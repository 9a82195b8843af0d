using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// The entry point of the router and the steps that tie its pieces together: the overall
    /// run dimension, one dimension between each pair of connected spool parts, and the route
    /// searches those dimensions are built from.
    /// </summary>
    internal sealed partial class FabricationRouter
    {
        /// <summary>
        /// Dimensions the spool in the given view. The router keeps what it has placed, so a
        /// second call on the same router skips pairs it has already dimensioned.
        /// </summary>
        internal void DimensionView(View view, int scale)
        {
            View = view;
            ViewScale = scale;
            FirstDirectionCompleted = false;
            ElementId[] ids = SpoolDimensionalblePartIds;
            if (view == null || ids == null || ids.Length == 0)
            {
                return;
            }
            GeometryCenterOfView = ComputeGeometryCenter();
            double offset = GetDimensionLength();

            // The overall dimension runs from the first part that has a face along the run to
            // the far end of the run.
            (Line run, int index) = FindNextSegment();
            if (run != null && index >= 0 && index < ids.Length)
            {
                Element first = Document.GetElement(ids[index]);
                XYZ start = run.Origin;
                ConnectorMatch startMatch = first == null ? null : ProjectOntoGeometry(first, start);
                if (startMatch != null)
                {
                    DrawRouteSegment(NormalProvider.Call(View), startMatch.ProjectCoordinate, startMatch.LocalPointReference, run, offset);
                    FirstDirectionCompleted = true;
                }
            }

            // Then one dimension between every two neighbouring parts that are connected in the
            // view. Each pass starts from the offset the previous one left.
            for (int i = 0; i + 1 < ids.Length; i++)
            {
                FabricationPart source = GetFabricationPartById(ids[i]);
                FabricationPart target = GetFabricationPartById(ids[i + 1]);
                if (source == null || target == null || !source.AreConnectedWithin(target, View))
                {
                    continue;
                }
                PartIdsInProcessingDimension = new ElementId[] { ids[i], ids[i + 1] };
                Line dimensionLine = null;
                bool isFirst = i == 0;
                bool isLast = i + 2 == ids.Length;
                CreateDimensionAlongLine(ref dimensionLine, null, ref offset, offset, target, source, false, true, isFirst, isLast, isFirst, false);
            }
            PartIdsInProcessingDimension = null;
        }

        /// <summary>
        /// The centre of the spool parts' boxes in the view; parts without a box in the view are
        /// left out, and with none at all the origin is used.
        /// </summary>
        private XYZ ComputeGeometryCenter()
        {
            XYZ sum = XYZ.Zero;
            int count = 0;
            foreach (FabricationPart part in SpoolDimensionalbleParts)
            {
                BoundingBoxXYZ box = part.get_BoundingBox(View);
                if (box == null)
                {
                    continue;
                }
                sum = sum + (box.Min + box.Max) / 2.0;
                count++;
            }
            return count == 0 ? XYZ.Zero : sum / count;
        }

        /// <summary>
        /// Routes one part of a candidate pair. A route recorded earlier for the part is reused
        /// when asked for; otherwise the connector on the requested side (or the one joined to
        /// endConnector) starts a search on the part, and when the search finds nothing the
        /// connector itself becomes the route point. The result is never null, but its point is
        /// null when the part gives no connector at all.
        /// </summary>
        private RouteResult BuildRoute(FabricationPart part, bool reuseRecorded, Line line, bool isFlipped, XYZ startPoint, bool isUpstream, bool isDownstream, ConnectorSide side, bool isRoot, Connector endConnector, bool record)
        {
            RouteResult result = null;
            Connector startConnector = null;
            if (part != null)
            {
                if (reuseRecorded)
                {
                    result = SharedDimensionCoordinates.FindSegmentExact(part.Id, line?.Direction, PartIdsInProcessingDimension);
                }
                if (result == null)
                {
                    startConnector = GetConnector(part, side, endConnector);
                    Connector otherConnector = null;
                    if (RevitExtensions2.TryGetConnectorPair(part, out Connector first, out Connector second, ViewHolder.CurrentView))
                    {
                        otherConnector = first == startConnector ? second : first;
                    }
                    // Without a line from the partner route, the line runs from the start point
                    // (or the connector) towards the connection found on the part.
                    Line path = line ?? GetDirectionLine(part, startPoint ?? startConnector?.Origin, startConnector, isFlipped);
                    result = CreateRouteSegment(part, startConnector, otherConnector, path, isUpstream, isDownstream, isRoot);
                    if (result == null && startConnector != null)
                    {
                        result = BuildRoute(part, startConnector);
                    }
                }
            }
            if (result == null)
            {
                result = new RouteResult();
                if (part != null)
                {
                    result.PartId = part.Id;
                    result.ReferencedPart = part;
                }
                if (startConnector != null && !RevitExtensions2.HasNoOrigin(startConnector))
                {
                    result.Point = startPoint ?? startConnector.Origin;
                }
            }
            if (result.ReferenceLine == null)
            {
                result.ReferenceLine = line;
            }
            if (result.OnConnector == null)
            {
                result.OnConnector = startConnector;
            }
            result.IsFlipped = isFlipped;
            if (record && part != null && result.ReferenceLine != null)
            {
                SharedDimensionCoordinates.AddSegmentIfMissing(result, PartIdsInProcessingDimension);
            }
            return result;
        }

        /// <summary>
        /// Reuses a route already recorded for the target part, so a part shared by two pairs
        /// gets one dimension point. It needs the route the walk came from as the start.
        /// </summary>
        private bool TryFindExisting(ref PartTraversalState state)
        {
            if (state.Relation == null || state.TargetPart == null)
            {
                return false;
            }
            RouteResult recorded = SharedDimensionCoordinates.FindSegmentExact(state.TargetPart.Id, state.Relation.ReferenceLine?.Direction, PartIdsInProcessingDimension);
            if (recorded == null || recorded == state.Relation)
            {
                return false;
            }
            ConnectorCandidate candidate = new ConnectorCandidate();
            candidate.Start = state.Relation;
            candidate.End = recorded;
            state.Side = candidate;
            return true;
        }

        /// <summary>
        /// Places the dimension between the two ends of the candidate in the context and returns
        /// the line it runs along, or null when the ends give no line. The offset for the next
        /// pass is left in EndOffset. A pair of parts that already has a dimension gets no second
        /// one, but its line is still returned.
        /// </summary>
        private Line BuildDimensionLine(ref LineSearchContext context)
        {
            ConnectorCandidate candidate = context.Direction;
            RouteResult start = candidate?.Start;
            RouteResult end = candidate?.End;
            if (start == null || end == null || start.Point == null || end.Point == null)
            {
                return null;
            }
            PathSegment path = ExtendToIntersection(NormalProvider.Call(View), context.Segment ?? start.ReferenceLine, start.Point, end.Point, start, end, context.StartOffset, context.EndOffset);
            if (path == null || path.CenterLine == null)
            {
                return null;
            }
            context.EndOffset = path.LengthToFinalPosition;
            if (!context.IsValid || start.PointReference == null || end.PointReference == null)
            {
                return path.CenterLine;
            }
            ElementId[] partIds = PartIdsInProcessingDimension ?? new ElementId[] { start.PartId, end.PartId };
            if (TryBuildDimension(partIds) != (ConnectorKind)ResourceData.ReadInt32(54976))
            {
                return path.CenterLine;
            }
            ReferenceArray references = new ReferenceArray();
            references.Append(start.PointReference);
            references.Append(end.PointReference);
            Dimension dimension = Document.Create.NewDimension(View, path.CenterLine, references);
            if (dimension != null && DimensionTypeId != null)
            {
                dimension.ChangeTypeId(DimensionTypeId);
            }
            return path.CenterLine;
        }

        /// <summary>
        /// Searches the pair's part for its route point with the given mode. The connector the
        /// pair starts from (the second one when the pair is reversed) gives the face, and the
        /// other connector, when it has an origin, is the point the connection is chosen
        /// against; without it the nearest connection is taken.
        /// </summary>
        private RouteResult SearchRoute(ElementGeometry.SearchMode mode, ref ConnectorPair pair)
        {
            ConnectorSnapshot snapshot;
            snapshot.Connector = pair.IsReversed ? pair.SecondConnector : pair.FirstConnector;
            snapshot.Fabrication = pair.Part;
            snapshot.Role = mode;
            Connector facing = pair.IsReversed ? pair.FirstConnector : pair.SecondConnector;
            snapshot.IsFlagged = facing != null && !RevitExtensions2.HasNoOrigin(facing);
            snapshot.Location = snapshot.IsFlagged ? facing.Origin : null;
            ConnectorMatch match = ResolveConnector(ref pair, ref snapshot);
            if (match == null)
            {
                return null;
            }
            RouteResult result = new RouteResult();
            result.Point = match.ProjectCoordinate;
            result.PointReference = match.LocalPointReference;
            result.ReferenceLine = pair.Path;
            result.PartId = pair.Part.Id;
            result.ReferencedPart = pair.Part;
            result.OnConnector = snapshot.Connector;
            return result;
        }

        /// <summary>
        /// Picks the point closest to target. The search mode is the one the caller searched the
        /// part with; every mode takes the closest point here. False when there are no points.
        /// </summary>
        private static bool TryFindClosestPoint(IEnumerable<Point> points, XYZ target, ElementGeometry.SearchMode mode, out Point closest)
        {
            closest = null;
            if (points == null || target == null)
            {
                return false;
            }
            double best = double.MaxValue;
            foreach (Point point in points)
            {
                if (point == null)
                {
                    continue;
                }
                double distance = point.Coord.DistanceTo(target);
                if (distance < best)
                {
                    best = distance;
                    closest = point;
                }
            }
            return closest != null;
        }
    }
}
