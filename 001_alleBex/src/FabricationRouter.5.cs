/*
 * Builds a RouteResult for a fabrication part's connector by trying three routes in order: through
 * a neighbouring fabrication part joined to the connector, through a point matched between two
 * planar faces of the part's visible geometry, and through a projection between the part's own two
 * connectors. Each route fills the same six setters on a new RouteResult, and a route that cannot
 * finish returns null. FindNearestConnector supplies the face-to-face match that the first two
 * routes share. ProjectOntoFace separately projects a point along a line's direction onto a face
 * of an element's geometry and returns a point and reference pair.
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
        /// Once the neighbour test at the top passes, a failure later in that route returns null
        /// and does not fall through to the other two routes.
        /// </summary>
        private RouteResult BuildBranch(FabricationPart part, Connector connector)
        {
            // bounds is created up front because TryGetProjection in the third route writes its
            // MinCorner as an out argument, and its methods later serve as filters.
            var bounds = new PointBoundsFilter();
            var origin = SelfHolder422.Invoke(connector);
            var geometry = RevitExtensions2.GetVisibleGeometry(part, ElementIdFactory.Get(this), ResourceData.ReadInt32(55436) != 0);
            // With no visible geometry, nearest stays null, so the neighbour route always starts
            // from second and the second route is skipped.
            var nearest = geometry == null ? null : FindNearestConnector(geometry, origin);
            var connected = RevitExtensions2.FindConnectedConnector(connector);
            var connectedElement = connected == null ? null : InstanceHolder07012.Get(connected);
            var neighbour = FabricationPartCaster2.TryCast(connectedElement);

            // All three conditions must hold: the connected element casts to a fabrication part,
            // its id is in the collection from Prairie.Get(this), and it yields a connector pair
            // in the current view. Short-circuiting keeps the later checks off a null neighbour.
            if (neighbour != null
                && Enumerable.Contains((IEnumerable<ElementId>)Prairie.Get(this), SingletonHolder1314.Invoke(neighbour))
                && RevitExtensions2.TryGetConnectorPair(neighbour, out var first, out var second, ViewHolder.CurrentView))
            {
                Connector startConnector;
                if (nearest != null)
                {
                    // The distance from origin to the face match is compared with the distance
                    // from origin to the neighbour's connection found at second's location.
                    var distance = InstanceHolder1104.Get(SingletonHolder0739.Invoke(nearest), origin);
                    var match = FabricationQueries.GetConnectionAtLocation(neighbour, ElementIdFactory.Get(this), SelfHolder422.Invoke(second), origin, (ElementGeometry.SearchMode)ResourceData.ReadInt32(55440));
                    // The search starts from first when no connection is found there or the two
                    // distances differ by more than the tolerance read from ResourceData. It
                    // starts from second when they agree.
                    if (match == null || !RevitExtensions2.AreClose(distance, InstanceHolder1104.Get(SingletonHolder0739.Invoke(match), origin), ResourceData.ReadDouble(55444)))
                    {
                        startConnector = first;
                    }
                    else
                    {
                        startConnector = second;
                    }
                }
                else
                {
                    // With no face match there is nothing to compare against, so second is used.
                    startConnector = second;
                }

                var (targetPart, targetConnector) = FindConnectorPair(neighbour, startConnector, ResourceData.ReadInt32(55452) != 0);
                // A target connector with no origin ends the method here, not in a later route.
                if (RevitExtensions2.HasNoOrigin(targetConnector))
                {
                    return null;
                }

                XYZ facing;
                var allowBend = ResourceData.ReadInt32(55456) != 0;
                // For a fitting or segment, the connection is sought facing the original origin
                // and allowBend is read again from another resource entry. Otherwise it faces the
                // target connector's own point.
                if (targetPart != null && FabricationQueries.IsFittingOrSegment(targetPart))
                {
                    facing = origin;
                    allowBend = ResourceData.ReadInt32(55460) != 0;
                }
                else
                {
                    facing = SelfHolder422.Invoke(targetConnector);
                }

                var targetMatch = FabricationQueries.GetConnectionAtLocation(targetPart, ElementIdFactory.Get(this), SelfHolder422.Invoke(targetConnector), facing, (ElementGeometry.SearchMode)ResourceData.ReadInt32(55464));
                // With no connection on the target part, the method returns null.
                if (targetMatch == null)
                {
                    return null;
                }

                // The result stores the match's location and reference, the value Vectors.Get
                // builds from origin and the measured distance, allowBend, the id of the original
                // part, and targetPart.
                var result = new RouteResult();
                InstanceHolder009.Invoke(result, SingletonHolder0739.Invoke(targetMatch));
                ReferenceSetter.Invoke(result, SelfHolder232.Invoke(targetMatch));
                KappaAnchor.Invoke(result, Vectors.Get(origin, InstanceHolder1104.Get(SingletonHolder0739.Invoke(targetMatch), origin)));
                AmberKeel.Invoke(result, allowBend);
                SingletonHolder0132.Invoke(result, SingletonHolder1314.Invoke(part));
                InstanceHolder0489.Invoke(result, targetPart);
                return result;
            }

            // Second route: the face match on the part itself is stored the same way, but with
            // part in the last slot and the flag read from a fixed resource entry.
            if (nearest != null)
            {
                var nearestResult = new RouteResult();
                InstanceHolder009.Invoke(nearestResult, SingletonHolder0739.Invoke(nearest));
                ReferenceSetter.Invoke(nearestResult, SelfHolder232.Invoke(nearest));
                KappaAnchor.Invoke(nearestResult, Vectors.Get(origin, InstanceHolder1104.Get(SingletonHolder0739.Invoke(nearest), origin)));
                AmberKeel.Invoke(nearestResult, ResourceData.ReadInt32(55468) != 0);
                SingletonHolder0132.Invoke(nearestResult, SingletonHolder1314.Invoke(part));
                InstanceHolder0489.Invoke(nearestResult, part);
                return nearestResult;
            }

            // Third route: the plane point between the part's two connectors becomes the minimum
            // corner of the bounds. The origin, in the geometry's own frame, becomes the maximum corner.
            if (geometry != null
                && RevitExtensions2.TryGetConnectorPair(part, out var startSide, out var endSide, ViewHolder.CurrentView)
                && RevitExtensions2.TryGetProjection(NormalProvider.Invoke(ElementIdFactory.Get(this)), SelfHolder422.Invoke(startSide), SelfHolder422.Invoke(endSide), out bounds.MinCorner))
            {
                // MaxCorner is set only after the projection succeeds, so both corners are in
                // place before IsAtMaxCorner and IsWithinBounds run as filters.
                bounds.MaxCorner = geometry.ToLocalPoint(origin);
                var faces = geometry.GetPlanarFaces();
                var location = PointRegistry.NoPoint;
                var reference = ReferenceHolder.Reference;
                var flag = ResourceData.ReadInt32(55472) != 0;
                // When there are at least the resource-defined number of planar faces, the first
                // point on the face found at origin that passes both bounds filters gives the
                // location and reference. If LengthComparer.Get rejects it, NoPoint and the
                // default reference stay.
                if (faces.Count() >= ResourceData.ReadInt32(55476))
                {
                    flag = ResourceData.ReadInt32(55480) != 0;
                    var face = geometry.FindFace(origin, PointRegistry.NoPoint);
                    var point = geometry.GetPoints(face)
                        .Where(bounds.IsAtMaxCorner)
                        .Where(bounds.IsWithinBounds)
                        .FirstOrDefault();
                    if (LengthComparer.Get(point, GeometryObjectHolder.Instance))
                    {
                        location = geometry.TransformPoint(StaticHolder583.Invoke(point));
                        reference = ResourceLocator.Invoke(point);
                    }
                }
                else
                {
                    // With fewer faces, the connection nearest that local point is used, falling back
                    // to the origin point and default reference.
                    var faceMatch = geometry.FindConnection(bounds.MaxCorner);
                    location = faceMatch == null ? PointRegistry.NoPoint : SingletonHolder0739.Get(faceMatch);
                    reference = faceMatch == null ? ReferenceHolder.Reference : SelfHolder232.Get(faceMatch);
                }

                var planeResult = new RouteResult();
                InstanceHolder009.Invoke(planeResult, location);
                ReferenceSetter.Invoke(planeResult, reference);
                // Unlike the other routes, this value is built from HolderWhiskeyTwo.Get() and the
                // projected MinCorner rather than from origin.
                KappaAnchor.Invoke(planeResult, Vectors.Get(HolderWhiskeyTwo.Get(), bounds.MinCorner));
                AmberKeel.Invoke(planeResult, flag);
                SingletonHolder0132.Invoke(planeResult, SingletonHolder1314.Invoke(part));
                InstanceHolder0489.Invoke(planeResult, part);
                return planeResult;
            }

            // This is reached when the neighbour test failed, there was no face match, and the
            // geometry, the connector pair or the projection was missing.
            return null;
        }

        /// <summary>
        /// Looks for a point on one planar face whose projection onto the opposing face lands at
        /// the given point (in the geometry's own frame). Returns null if there are too few faces or no point
        /// matches.
        /// </summary>
        private static ConnectorMatch FindNearestConnector(ElementGeometry geometry, XYZ point)
        {
            var state = new FaceSearchState();
            var faces = geometry.GetPlanarFaces().ToArray();
            Face firstFace;
            Face secondFace;
            // When there are too few faces, the array indexing below is never reached.
            if ((int)PlanarFaceArrayLength.GetLength(faces) < ResourceData.ReadInt32(55484))
            {
                return null;
            }

            // The Zircon values of two faces decide which pair of array slots become firstFace and
            // secondFace. Equal values take the else branch.
            if (Zircon.Invoke(faces[ResourceData.ReadInt32(55488)]) > Zircon.Invoke(faces[ResourceData.ReadInt32(55492)]))
            {
                firstFace = faces[ResourceData.ReadInt32(55496)];
                secondFace = faces[ResourceData.ReadInt32(55500)];
            }
            else
            {
                firstFace = faces[ResourceData.ReadInt32(55504)];
                secondFace = faces[ResourceData.ReadInt32(55508)];
            }

            var firstPoints = geometry.GetPoints(firstFace);
            var secondPoints = geometry.GetPoints(secondFace);
            // Target must be set before the loop because IsAtTarget reads it through state when
            // the filter runs.
            state.Target = geometry.ToLocalPoint(point);
            foreach (var candidate in firstPoints)
            {
                var sample = new ConnectorSample();
                // Each point of firstFace is paired with secondFace through SingletonHolder03710.
                // Candidates that give null are skipped.
                sample.Intersection = SingletonHolder03710.Invoke(secondFace, StaticHolder583.Invoke(candidate));
                if (sample.Intersection == null)
                {
                    continue;
                }

                // The matcher delegate is built once and reused. A new sample each pass makes
                // IsIntersectionPoint test only that candidate's intersection.
                if (state.TargetMatcher == null)
                {
                    state.TargetMatcher = state.IsAtTarget;
                }

                var match = secondPoints
                    .Where(state.TargetMatcher)
                    .Where(sample.IsIntersectionPoint)
                    .FirstOrDefault();
                // The first candidate with an accepted match returns at once, so later points on
                // firstFace are never examined.
                if (LengthComparer.Get(match, GeometryObjectHolder.Instance))
                {
                    return geometry.CreateMatch(match);
                }
            }

            return null;
        }

        private (XYZ, Reference) ProjectOntoFace(Element element, XYZ point, Line line)
        {
            // Without geometry or a point, the caller gets its point back unchanged, paired with
            // StaticHolder1025's value for the element.
            var geometry = RevitExtensions2.GetVisibleGeometry(element, ElementIdFactory.Get(this), ResourceData.ReadInt32(55512) != 0);
            if (geometry == null || point == null)
            {
                return (point, StaticHolder1025.Get(element));
            }

            try
            {
                var filter = new LineProjectionFilter();
                var face = geometry.FindFace(point, PointRegistry.NoPoint);
                var direction = geometry.TransformDirection(InstanceHolder05510.Invoke(line));
                // Anchor and Axis are set before the query is built because its predicates read
                // them from filter while the query runs.
                filter.Anchor = geometry.ToLocalPoint(point);
                filter.Axis = Vectors.Get(filter.Anchor, direction);
                // Points on the face found at point are paired, kept only where both filter
                // predicates hold, and the first survivor is taken. The next line then passes it
                // through TransformPoint and ResourceLocator.
                var projected = geometry.GetPoints(face)
                    .Select(filter.CreatePointXyzPair)
                    .Where(filter.IsAnchorAt)
                    .Where(filter.IsOnAxis)
                    .Select(ConnectorCache2.Instance.GetPoint)
                    .FirstOrDefault();
                return (geometry.TransformPoint(StaticHolder583.Invoke(projected)), ResourceLocator.Invoke(projected));
            }
            catch (Exception)
            {
                // Any exception yields (null, null), unlike the early return, which still hands
                // back the input point.
                return (null, null);
            }
        }
    }
}
