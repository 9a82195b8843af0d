/*
 * Computes where a tag head and its leader anchor go for an element that has a connector pair in
 * the current view. It finds a reference center in one of two ways. When geometry.FindFace returns
 * the shared GeometryObjectHolder.Instance for the second connector, the center comes from where
 * the two connectors' axes cross and from their profile sizes. Otherwise it comes from projections
 * onto the element's faces or mesh vertices. Both ways fill a PlacementState with two offsets,
 * which then scale the moves chosen by Settings.PlacementPosition.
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
        /// Works out the tag head and leader positions for an element from its two connectors.
        /// </summary>
        private PlacementResult ComputeTagPlacement(Element element, ElementGeometry geometry)
        {
            IntersectionResultArray intersections = null;
            var state = new PlacementState();

            // When TryGetConnectorPair finds no pair for this element and View, no placement is
            // made and callers receive null.
            if (!RevitExtensions2.TryGetConnectorPair(element, out Connector first, out Connector second, View))
                return null;

            // Offset runs from the first connector's origin to the second. It is later used as a
            // search direction and by DotWithOffset.
            state.Offset = second.Origin - first.Origin;

            ConnectorMatch hit = geometry.FindNearest(null, state.Offset, ResourceData.ReadInt32(62292) != 0);
            // A missing hit leaves hitPoint as PointRegistry.NoPoint, which still feeds middle and
            // FirstOffset on the face path below.
            XYZ hitPoint = hit == null ? PointRegistry.NoPoint : hit.ProjectCoordinate;

            Face face = geometry.FindFace(second.Origin, PointRegistry.NoPoint);

            Connector start, end;
            XYZ center;
            XYZ normal;

            // This is a reference comparison with the shared holder instance, and this branch
            // works only from the two connectors.
            if (face == GeometryObjectHolder.Instance)
            {
                Line firstLine = Line.CreateUnbound(first.Origin, first.CoordinateSystem.BasisZ.Normalize());
                Line secondLine = Line.CreateUnbound(second.Origin, second.CoordinateSystem.BasisZ.Normalize());
                // Intersect fills intersections through its out parameter, and a null array ends
                // the placement with null.
                firstLine.Intersect(secondLine, out intersections);
                if (intersections == null)
                    return null;

                // Only the first intersection is used. Its U and V values pick the start
                // connector: for example U = 3 and V = 1 makes first the start.
                IntersectionResult intersection = intersections.Cast<IntersectionResult>().First();
                XYZ corner = intersection.XYZPoint;
                double u = intersection.UVPoint.U;
                double v = intersection.UVPoint.V;
                if (u > v)
                {
                    start = first;
                    end = second;
                }
                else
                {
                    start = second;
                    end = first;
                }

                // normal is perpendicular to both connector axes. When the axes are parallel, the
                // product is the zero vector.
                normal = start.CoordinateSystem.BasisZ.CrossProduct(end.CoordinateSystem.BasisZ);

                // Non-round shapes outside a range read from ResourceData abort the placement.
                // Shapes inside it use the larger of width and height, and round shapes use a
                // scaled radius.
                ConnectorProfileType shape = first.Shape;
                if (shape != ConnectorProfileType.Round)
                {
                    int lowest = ResourceData.ReadInt32(62296);
                    if ((int)shape < lowest || (int)shape > lowest + ResourceData.ReadInt32(62300))
                        return null;
                    state.FirstOffset = Math.Max(first.Width, first.Height);
                }
                else
                {
                    state.FirstOffset = first.Radius * ResourceData.ReadDouble(62304);
                }

                double size;
                // Unlike the first connector, an out-of-range shape here does not abort. The size
                // just keeps FirstOffset, and it never drops below FirstOffset: FirstOffset 0.5
                // with width 0.8 and height 0.3 gives 0.8.
                shape = second.Shape;
                if (shape == ConnectorProfileType.Round)
                {
                    size = Math.Max(state.FirstOffset, second.Radius * ResourceData.ReadDouble(62320));
                }
                else
                {
                    int lowest = ResourceData.ReadInt32(62312);
                    if ((int)shape < lowest || (int)shape > lowest + ResourceData.ReadInt32(62316))
                        size = state.FirstOffset;
                    else
                        size = Math.Max(state.FirstOffset, Math.Max(second.Width, second.Height));
                }

                state.FirstOffset = size;
                // SecondOffset is at least the profile size and at least the connector spacing, so
                // a size of 0.8 with a spacing of 2.0 gives 2.0.
                state.SecondOffset = Math.Max(state.FirstOffset, state.Offset.GetLength());
                center = corner - state.SecondOffset / ResourceData.ReadDouble(62328) * normal;
            }
            else
            {
                // The null-conditional access turns a missing projection into null, which the
                // check below handles.
                XYZ faceStart = geometry.ProjectOnFace(face, state.Offset.Normalize())?.ProjectCoordinate;
                XYZ oppositePoint = geometry.FindNearest(null, state.Offset.Normalize(), ResourceData.ReadInt32(62336) != 0)?.ProjectCoordinate;
                // Geometry with no points to search gives no tag position.
                if (faceStart == null || oppositePoint == null)
                    return null;
                Face oppositeFace = geometry.FindFace(oppositePoint, state.Offset);

                XYZ faceEnd;
                // This is the reverse test of the branch above: a real face is projected onto, and
                // otherwise the far point comes from mesh vertices.
                if (oppositeFace != GeometryObjectHolder.Instance)
                {
                    faceEnd = geometry.ProjectOnFace(oppositeFace, state.Offset).ProjectCoordinate;
                }
                else
                {
                    // OfType<Mesh> keeps only meshes, so other geometry objects in the instance
                    // add no vertices.
                    XYZ[] vertices = geometry.GeometryInstance.GetInstanceGeometry()
                        .OfType<Mesh>()
                        .SelectMany(mesh => mesh.Vertices)
                        .ToArray();

                    Logger2.Instance.LogDebug(string.Format(StringResource.ReadString(292675), element.Id, vertices.Length));

                    int vertexCount = vertices.Length;
                    // A count of zero or above a threshold reads one flag, and any other count
                    // reads another. Whether either case aborts depends on those stored flags.
                    bool skip = vertexCount > ResourceData.ReadInt32(62340) || vertexCount == 0
                        ? ResourceData.ReadInt32(62344) != 0
                        : ResourceData.ReadInt32(62348) != 0;
                    if (skip)
                        return null;

                    // Picks the vertex lying farthest along Offset, meaning the one with the
                    // largest dot product with it.
                    faceEnd = vertices.OrderBy(state.DotWithOffset).Last();
                }

                // middle lies between the hit and the opposite point, and center between the two
                // face points; both use divisors read from ResourceData.
                XYZ middle = (hitPoint + oppositePoint) / ResourceData.ReadDouble(62352);
                center = (faceStart + faceEnd) / ResourceData.ReadDouble(62360);
                // If no hit was found, this distance is measured against NoPoint.
                state.FirstOffset = faceStart.DistanceTo(hitPoint);

                // The out arguments come as end then start. When the ordering fails, the connector
                // whose axis has the smaller X in view terms becomes end.
                if (!TryOrderConnectors(center, middle, first, second, out end, out start))
                {
                    XYZ firstDirection = geometry.ToViewDirection(first.CoordinateSystem.BasisZ);
                    XYZ secondDirection = geometry.ToViewDirection(second.CoordinateSystem.BasisZ);
                    if (firstDirection.X < secondDirection.X)
                    {
                        end = first;
                        start = second;
                    }
                    else
                    {
                        start = first;
                        end = second;
                    }
                }

                // A null unit vector falls back to XYZ.BasisX, so normal is always set.
                normal = RevitExtensions2.GetUnitVectorTo(center, middle) ?? XYZ.BasisX;
                state.SecondOffset = Math.Max(state.FirstOffset, faceStart.DistanceTo(faceEnd));
            }

            // along points from end toward start, and up is perpendicular to it in the view plane.
            XYZ along = RevitExtensions2.GetUnitVectorTo(end.Origin, start.Origin) ?? XYZ.BasisX;
            XYZ up = View.ViewDirection.CrossProduct(along).Normalize();

            // Unless the view direction's dot product with normal is almost equal to a stored
            // value, SecondOffset collapses to FirstOffset. On that path the larger spread is
            // dropped.
            if (!NumericExtensions.IsAlmostEqual(View.ViewDirection.DotProduct(normal), ResourceData.ReadDouble(62368), ResourceData.ReadDouble(62376)))
                state.SecondOffset = state.FirstOffset;

            // From here on, normal means the in-view up direction; the earlier normal only served
            // the check above and the center.
            normal = up;

            XYZ headPosition = PointRegistry.NoPoint;
            XYZ anchorPoint = PointRegistry.NoPoint;
            // verticalShift scales with Scale and separates the anchor from the head in the below
            // and above rows.
            XYZ verticalShift = normal * ResourceData.ReadDouble(62384) * Scale;

            // Middle rows put the anchor on the head, below rows shift it down by verticalShift,
            // and above rows shift it up. A position with no case leaves both points as NoPoint.
            switch (Settings.PlacementPosition)
            {
                case PlacementPositions.BelowLeft:
                    XYZ belowLeft = center - state.MoveAlongSecond(along, ResourceData.ReadDouble(62392));
                    headPosition = belowLeft + state.MoveAlongFirst(normal, ResourceData.ReadDouble(62400));
                    anchorPoint = belowLeft - verticalShift;
                    break;
                case PlacementPositions.BelowCenter:
                    headPosition = center + state.MoveAlongFirst(normal, ResourceData.ReadDouble(62408));
                    anchorPoint = center - verticalShift;
                    break;
                case PlacementPositions.BelowRight:
                    XYZ belowRight = center + state.MoveAlongSecond(along, ResourceData.ReadDouble(62416));
                    headPosition = belowRight + state.MoveAlongFirst(normal, ResourceData.ReadDouble(62424));
                    anchorPoint = belowRight - verticalShift;
                    break;
                case PlacementPositions.MiddleLeft:
                    headPosition = center - state.MoveAlongSecond(along, ResourceData.ReadDouble(62432)) + state.MoveAlongFirst(normal, ResourceData.ReadDouble(62440));
                    anchorPoint = headPosition;
                    break;
                case PlacementPositions.MiddleCenter:
                    headPosition = center + state.MoveAlongFirst(normal, ResourceData.ReadDouble(62448));
                    anchorPoint = headPosition;
                    break;
                case PlacementPositions.MiddleRight:
                    headPosition = center + state.MoveAlongSecond(along, ResourceData.ReadDouble(62456)) + state.MoveAlongFirst(normal, ResourceData.ReadDouble(62464));
                    anchorPoint = headPosition;
                    break;
                case PlacementPositions.AboveLeft:
                    XYZ aboveLeft = center - state.MoveAlongSecond(along, ResourceData.ReadDouble(62472));
                    headPosition = aboveLeft + state.MoveAlongFirst(normal, ResourceData.ReadDouble(62480));
                    anchorPoint = aboveLeft + state.MoveAlongFirst(normal, ResourceData.ReadDouble(62488)) + verticalShift;
                    break;
                case PlacementPositions.AboveCenter:
                    headPosition = center + state.MoveAlongFirst(normal, ResourceData.ReadDouble(62496));
                    anchorPoint = center + state.MoveAlongFirst(normal, ResourceData.ReadDouble(62504)) + verticalShift;
                    break;
                case PlacementPositions.AboveRight:
                    XYZ aboveRight = center + state.MoveAlongSecond(along, ResourceData.ReadDouble(62512));
                    headPosition = aboveRight + state.MoveAlongFirst(normal, ResourceData.ReadDouble(62520));
                    anchorPoint = aboveRight + state.MoveAlongFirst(normal, ResourceData.ReadDouble(62528)) + verticalShift;
                    break;
            }

            var result = new PlacementResult();
            result.Header = headPosition;
            // VerticalOffset and HorizontalOffset move only the anchor, not Header, and a null
            // anchor gives a null Position.
            result.Position = anchorPoint?.Add(normal * VerticalOffset).Add(along * HorizontalOffset);
            return result;
        }
    }
}
