/*
 * Computes where a tag's head and leader elbow go for an element with connectors. GetLeaderPath
 * picks an origin connector and a connector pair, and finds a face point near each pair connector.
 * If that fails it rotates the three connectors and retries. From those points it derives a
 * normal, a run direction, a length and a width, places head and elbow by
 * Settings.PlacementPosition, and then shifts the elbow by VerticalOffset and HorizontalOffset. A
 * failed search for face points is logged as a warning that includes TagNames, and the method then
 * returns null.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Mechanical.Revit.Annotation;

namespace alleBex
{
    internal sealed partial class AnnotationPlacer
    {
        /// <summary>
        /// Returns null if the active-connector count is not exactly the value read from
        /// ResourceData, if no pair is found for View, if no connector is accepted by the pair, if
        /// ordering fails, or if every attempt throws. A returned result can still carry null
        /// Header and Position.
        /// </summary>
        private PlacementResult GetLeaderPath(Element element, ElementGeometry geometry)
        {
            // The pair object receives the out connectors and stays mutable, because the catch
            // block below reorders its members between attempts.
            var pair = new ConnectorPair();
            Connector[] connectors = RevitExtensions2.GetConnectors(element, Array.Empty<ConnectorType>()).ToArray();

            if (connectors.Count(DelegateCache.Instance.IsActiveConnector) != ResourceData.ReadInt32(62072))
                return null;

            if (!RevitExtensions2.TryGetConnectorPair(element, out pair.FirstConnector, out pair.SecondConnector, View))
                return null;

            // The origin is the first connector of the element that pair.ContainsConnectorPair
            // accepts; without one there is nothing to measure width or projections from.
            Connector originConnector = connectors.FirstOrDefault(pair.ContainsConnectorPair);

            if (originConnector == null)
                return null;

            Connector startConnector = null;
            Connector endConnector = null;
            XYZ startPoint = null;
            XYZ endPoint = null;
            XYZ startOffsetPoint = null;
            bool placed = false;

            // The loop start, bound and step all come from ResourceData. The loop ends at the
            // first attempt whose face lookups succeed.
            for (int attempt = ResourceData.ReadInt32(62080);
                !placed && attempt < ResourceData.ReadInt32(62132);
                attempt += ResourceData.ReadInt32(62128))
            {
                // The midpoint is recomputed on each pass because the catch block may have changed
                // which connectors form the pair.
                XYZ pairMidPoint = pair.FirstConnector.Origin.Add(pair.SecondConnector.Origin).Divide(ResourceData.ReadDouble(62084));

                // A false result here ends the whole method rather than moving on to the next
                // attempt.
                if (!TryOrderConnectors(originConnector.Origin, pairMidPoint, pair.FirstConnector, pair.SecondConnector,
                    out startConnector, out endConnector))
                    return null;

                // The face found at the connector is kept only if it is planar and its normal is
                // parallel to the connector's BasisZ, mapped through the geometry, within a
                // ResourceData tolerance. Otherwise the planar face from GetOriginPlanarFace is
                // used instead.
                PlanarFace startFace = geometry.FindFace(startConnector.Origin, null) as PlanarFace;

                if (startFace == null || !RevitExtensions2.IsParallel(startFace.FaceNormal,
                    geometry.TransformDirection(startConnector.CoordinateSystem.BasisZ), ResourceData.ReadDouble(62096)))
                    startFace = RevitExtensions2.GetOriginPlanarFace(startConnector);

                PlanarFace endFace = geometry.FindFace(endConnector.Origin, null) as PlanarFace;

                if (endFace == null || !RevitExtensions2.IsParallel(endFace.FaceNormal,
                    geometry.TransformDirection(endConnector.CoordinateSystem.BasisZ), ResourceData.ReadDouble(62112)))
                    endFace = RevitExtensions2.GetOriginPlanarFace(endConnector);

                try
                {
                    (XYZ, XYZ) startPoints = ClosestFacePoint(startFace, startConnector.Origin, originConnector.Origin, geometry);
                    // Only the start call's second point is kept; it later fixes the normal. An
                    // exception from either ClosestFacePoint call marks the whole attempt as
                    // failed.
                    startPoint = startPoints.Item1;
                    startOffsetPoint = startPoints.Item2;

                    (XYZ, XYZ) endPoints = ClosestFacePoint(endFace, endConnector.Origin, originConnector.Origin, geometry);
                    endPoint = endPoints.Item1;

                    placed = true;
                }
                catch
                {
                    // Rotates the connectors so a different one becomes the origin. For example,
                    // origin A with pair (B, C) becomes origin B with pair (C, A).
                    Connector previousOrigin = originConnector;
                    originConnector = pair.FirstConnector;
                    pair.FirstConnector = pair.SecondConnector;
                    pair.SecondConnector = previousOrigin;
                }
            }

            if (!placed)
            {
                // The warning names the product or element name, the element id, and either the
                // fabrication custom id or a string parameter of the element type; it falls back
                // to an empty string if none is found.
                FabricationPart fabricationPart = element as FabricationPart;
                Element elementType = element.Document.GetElement(element.GetTypeId());
                int? customId = fabricationPart?.ItemCustomId;

                Logger2.Instance.LogWarn(string.Concat(new string[]
                {
                    StringResource.ReadString(292346),
                    fabricationPart?.ProductName ?? element.Name,
                    StringResource.ReadString(1962),
                    string.Format(StringResource.ReadString(292445), element.Id),
                    StringResource.ReadString(292482),
                    fabricationPart != null ? StringResource.ReadString(249302) : StringResource.ReadString(292487),
                    StringResource.ReadString(31793),
                    customId.HasValue
                        ? customId.Value.ToString()
                        : elementType.get_Parameter((BuiltInParameter)ResourceData.ReadInt32(62172))?.AsString() ?? "",
                    StringResource.ReadString(292506),
                    string.Join(Environment.NewLine, TagNames),
                    StringResource.ReadString(292531)
                }));

                return null;
            }

            // GetDirection may return null, so both vectors fall back to BasisZ.
            XYZ normal = RevitExtensions2.GetDirection(startOffsetPoint, startPoint) ?? XYZ.BasisZ;
            XYZ direction = RevitExtensions2.GetDirection(startPoint, endPoint) ?? XYZ.BasisZ;

            double length = startPoint.DistanceTo(endPoint);
            // The offset along the run is a ResourceData fraction of the length, raised to a
            // ResourceData minimum, so short runs still get a fixed offset.
            double alongOffset = Math.Max(length * ResourceData.ReadDouble(62188), ResourceData.ReadDouble(62196));

            // Width is the distance from the origin connector to the midpoint of the two face
            // points. It sets the normal offset and the Middle positions.
            double width = originConnector.Origin.DistanceTo(startPoint.Add(endPoint).Divide(ResourceData.ReadDouble(62204)));
            double normalOffset = Math.Max(width * ResourceData.ReadDouble(62212), ResourceData.ReadDouble(62220));

            // Below positions subtract this vector from their anchor and Above positions add it,
            // so the elbow lands on opposite sides of the run along the normal.
            XYZ leader = normal.Multiply(ResourceData.ReadDouble(62228)).Multiply(LeaderLength);

            Face originFace = geometry.FindFace(originConnector.Origin, null);

            // The projections are read with null-conditional access, so a failed projection leaves
            // a null point; the Below cases return null for the part when their point is missing.
            XYZ startProjection = geometry.Project(originFace, startConnector.Origin,
                (ElementGeometry.ObjectKind)ResourceData.ReadInt32(62236))?.ProjectCoordinate;

            // The start and end projections use separate ObjectKind values read from ResourceData.
            XYZ endProjection = geometry.Project(originFace, endConnector.Origin,
                (ElementGeometry.ObjectKind)ResourceData.ReadInt32(62240))?.ProjectCoordinate;

            XYZ headPosition = null;
            XYZ elbowPosition = null;

            // A position not listed here leaves head and elbow null, so the leader end stays null
            // too and the element gets no tag.
            switch (Settings.PlacementPosition)
            {
                case PlacementPositions.BelowLeft:
                    if (startProjection == null)
                        return null;
                    headPosition = startProjection.Add(normal.Multiply(normalOffset));
                    elbowPosition = startProjection.Subtract(leader);
                    break;

                // BelowCenter anchors on the origin connector itself, so it needs neither
                // projection.
                case PlacementPositions.BelowCenter:
                    headPosition = originConnector.Origin.Add(normal.Multiply(normalOffset));
                    elbowPosition = originConnector.Origin.Subtract(leader);
                    break;

                case PlacementPositions.BelowRight:
                    if (endProjection == null)
                        return null;
                    headPosition = endProjection.Add(normal.Multiply(normalOffset));
                    elbowPosition = endProjection.Subtract(leader);
                    break;

                // In every Middle case the elbow equals the head, offset from a run point by a
                // ResourceData fraction of the width against the normal.
                case PlacementPositions.MiddleLeft:
                    headPosition = startPoint.Subtract(normal.Multiply(width).Divide(ResourceData.ReadDouble(62244)))
                        .Add(direction.Multiply(alongOffset));
                    elbowPosition = headPosition;
                    break;

                case PlacementPositions.MiddleCenter:
                    headPosition = startPoint.Subtract(normal.Multiply(width).Divide(ResourceData.ReadDouble(62252)))
                        .Add(direction.Multiply(length).Divide(ResourceData.ReadDouble(62260)));
                    elbowPosition = headPosition;
                    break;

                case PlacementPositions.MiddleRight:
                    headPosition = endPoint.Subtract(normal.Multiply(width).Divide(ResourceData.ReadDouble(62268)))
                        .Subtract(direction.Multiply(alongOffset));
                    elbowPosition = headPosition;
                    break;

                // Above cases share one anchor on the run: the head is moved against the normal by
                // normalOffset, and the elbow is moved along it by the leader.
                case PlacementPositions.AboveRight:
                    XYZ aboveRight = endPoint.Subtract(direction.Multiply(alongOffset));
                    headPosition = aboveRight.Subtract(normal.Multiply(normalOffset));
                    elbowPosition = aboveRight.Add(leader);
                    break;

                case PlacementPositions.AboveCenter:
                    XYZ aboveCenter = startPoint.Add(direction.Multiply(length).Divide(ResourceData.ReadDouble(62276)));
                    headPosition = aboveCenter.Subtract(normal.Multiply(normalOffset));
                    elbowPosition = aboveCenter.Add(leader);
                    break;

                case PlacementPositions.AboveLeft:
                    XYZ aboveLeft = startPoint.Add(direction.Multiply(alongOffset));
                    headPosition = aboveLeft.Subtract(normal.Multiply(normalOffset));
                    elbowPosition = aboveLeft.Add(leader);
                    break;
            }

            // The offsets move only the elbow, not the head; a null elbow stays null.
            return new PlacementResult
            {
                Header = headPosition,
                Position = elbowPosition?.Add(normal.Multiply(VerticalOffset)).Add(direction.Multiply(HorizontalOffset))
            };
        }
    }
}
