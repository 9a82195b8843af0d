/*
 * Builds Revit dimensions from picked connector points and works out which face, line, plane or
 * edge each picked element should be dimensioned to. TryCreateDimension works out a dimension line
 * position and a direction from the picks. It then calls FindNearestReference for each pick,
 * collects the references into a ReferenceArray and passes them with the end points to
 * TryAddDimensionSegment. FindElementReference picks a reference according to the element's kind
 * and writes pick and start points back through a ReferenceCandidate passed by ref. For floors,
 * walls and family instances it hands off to FindFaceOrLineReference. ApplyDimensionSettings
 * supplies the DimensionType and reference-point mode that later calls read, together with
 * MainSelection from the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using alleBex.Core.Revit.Dimensioning;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal abstract partial class DimensionReferenceFinder : DimensionBuilderBase
    {
        public XYZ GeometryWeightedCenter { get; set; }
        /// <summary>
        /// Read only in FindElementReference, where it decides whether CreateDimension's points are
        /// tried before plain geometry matching.
        /// </summary>
        private DimensionRefPointType DimensionReferencePointType { get; set; }

        /// <summary>
        /// Implementations return a point for the given elements and references and report through
        /// matchedElements which element and link pairs were used.
        /// </summary>
        public abstract XYZ FindReferencePoint(IEnumerable<(Element, RevitLinkInstance)> elements, IEnumerable<Reference> references, out (Element, RevitLinkInstance)[] matchedElements);

        protected abstract bool AcceptsElement(Element element);

        protected DimensionReferenceFinder(View activeView) : base(activeView)
        {
            
        }

        /// <summary>
        /// Call this before TryCreateDimension when no dimension line point is given, because that
        /// path reads a parameter from DimensionType.
        /// </summary>
        public void ApplyDimensionSettings(DimensionType dimensionType, DimensionRefPointType dimensionReferencePointType)
        {
            DimensionType = dimensionType; 
            DimensionReferencePointType = dimensionReferencePointType; 
        }

        public bool TryCreateDimension(ConnectorPickInfo[] picks, XYZ offsetDirection, XYZ direction, XYZ dimensionLinePoint)
        {
            // With too few picks nothing is built; the method returns a flag read from
            // ResourceData.
            if (picks.Length <= ResourceData.ReadInt32(51692))
            {
                return ResourceData.ReadInt32(51696) != 0;
            }

            double maxExtent = ResourceData.ReadDouble(51700);
            // linkedPick is the first pick that satisfies HasLinkInstance; dimensionablePicks
            // keeps every pick that passes IsDimensionable, in pick order.
            var linkedPick = picks.FirstOrDefault(HasLinkInstance);
            var dimensionablePicks = picks.Where(IsDimensionable).ToArray();

            // Without an offset direction the view's up direction is used. On this branch the
            // method also returns early when no pick is dimensionable.
            if (offsetDirection == null || linkedPick == null)
            {
                if (offsetDirection == null)
                {
                    offsetDirection = View.UpDirection;
                }

                if (dimensionablePicks.FirstOrDefault() == null)
                {
                    return ResourceData.ReadInt32(51708) != 0;
                }
            }
            else
            {
                // With both an offset direction and a linked pick, maxExtent becomes the largest
                // size value over the elements behind all picks' point references.
                maxExtent = picks.Max(pick => RevitExtensions2.GetSizeValue(Document.GetElement(pick.PointReference),
                                                                                  ResourceData.ReadInt32(108816) != 0,
                                                                                  ResourceData.ReadInt32(108820) != 0,
                                                                                  ResourceData.ReadDouble(108824),
                                                                                  ResourceData.ReadInt32(108832) != 0));
            }

            // This unbound line through the origin is used only to rank pick points by their
            // parameter along offsetDirection.
            Line line = Line.CreateUnbound(XYZ.Zero, offsetDirection);
            XYZ linePoint = dimensionLinePoint;
            if (linePoint == null)
            {
                // basePoint is the dimensionable pick lying furthest back along offsetDirection.
                // With offsetDirection (0,1,0) and picks at y=2 and y=5, the pick at y=2 is
                // chosen.
                XYZ basePoint = dimensionablePicks.Select(pick => pick.Point).OrderBy(point => line.Project(point).Parameter).First();
                double textSize = DimensionType.get_Parameter((BuiltInParameter)ResourceData.ReadInt32(51712)).AsDouble();
                // maxExtent is clamped between a lower and an upper bound from ResourceData, so
                // very small or very large elements do not push the line too close or too far.
                double offset = Math.Min(Math.Max(ResourceData.ReadDouble(51716), maxExtent), ResourceData.ReadDouble(51724));
                // The extra distance grows with the view scale times the text size, so the gap
                // stays readable on the printed sheet. For example, scale 50 and text size 0.01
                // give 0.5 before the resource factor is applied.
                linePoint = basePoint + offsetDirection * (offset + View.Scale * textSize * ResourceData.ReadDouble(51732));
            }

            bool useCurveReference = ResourceData.ReadInt32(51740) != 0;
            bool isPaired = ResourceData.ReadInt32(51744) != 0;
            XYZ startPoint = null;
            XYZ endPoint = null;
            // Two picks chosen by ResourceData indices are projected onto the view plane, and
            // their difference gives the on-screen pick direction.
            XYZ pickDirection = RevitExtensions2.ProjectPointOnPlane(ViewPlane, picks[ResourceData.ReadInt32(51748)].Point)
                                - RevitExtensions2.ProjectPointOnPlane(ViewPlane, picks[ResourceData.ReadInt32(51752)].Point);
            // The requested direction is kept or negated so that it agrees with the direction
            // between the picks; the result then drives every FindNearestReference call.
            pickDirection = NormalizeDirection(direction, pickDirection);

            var references = new ReferenceArray();
            int index = ResourceData.ReadInt32(51756);
            // When FindNearestReference reports a curve, index stays the same and only
            // useCurveReference changes, so the same pick is queried again with the other flag. A
            // non-curve result advances index.
            while (index < picks.Length)
            {
                (XYZ point, Reference reference, bool isCurve) = FindNearestReference(picks[index], pickDirection, useCurveReference);
                // startPoint keeps the first point found; endPoint is overwritten each time, so it
                // ends as the last point found.
                if (startPoint == null)
                {
                    startPoint = point;
                }

                if (isCurve)
                {
                    useCurveReference = ResourceData.ReadInt32(51760) != 0;
                }
                else
                {
                    index += ResourceData.ReadInt32(51764);
                    useCurveReference = ResourceData.ReadInt32(51768) != 0;
                }

                // In paired mode each pass appends one reference. Otherwise a second reference is
                // fetched from the current pick, both are appended and isPaired is reset from
                // ResourceData.
                if (isPaired)
                {
                    endPoint = point;
                    references.Append(reference);
                }
                else
                {
                    (XYZ nextPoint, Reference nextReference, bool nextIsCurve) = FindNearestReference(picks[index], pickDirection, useCurveReference);
                    endPoint = nextPoint;
                    isPaired = ResourceData.ReadInt32(51772) != 0;
                    references.Append(reference);
                    references.Append(nextReference);
                    if (nextIsCurve)
                    {
                        useCurveReference = ResourceData.ReadInt32(51776) != 0;
                    }
                    else
                    {
                        index += ResourceData.ReadInt32(51780);
                        useCurveReference = ResourceData.ReadInt32(51784) != 0;
                    }
                }
            }

            // A dimension is attempted only when both ends were found and the collected references
            // reach the minimum count; otherwise a flag from ResourceData is returned.
            if (startPoint != null && endPoint != null)
            {
                if (references.Size >= ResourceData.ReadInt32(51788))
                {
                    return TryAddDimensionSegment(startPoint, endPoint, references, offsetDirection, linePoint);
                }
            }
            return ResourceData.ReadInt32(51792) != 0;
        }

        /// <summary>
        /// Returns the first non-null direction among the elements, in sequence order, or null when
        /// the sequence is empty or no element yields one.
        /// </summary>
        protected XYZ GetReferencePoint(IEnumerable<Element> references)
        {
            return references.Select(reference => GetReferencePoint(reference)).WhereNotNull().FirstOrDefault();
        }

        /// <summary>
        /// Despite the name, this returns a normalized direction vector chosen by element kind, or
        /// null for any other kind or when no direction can be found.
        /// </summary>
        protected XYZ GetReferencePoint(Element reference)
        {
            XYZ direction = null;
            if (reference is Grid grid)
            {
                Outline extents = grid.GetExtents();
                XYZ span = extents.MaximumPoint - extents.MinimumPoint;
                // For grids, the diagonal of the grid's extents is resolved against a plane normal
                // to the view direction through the origin.
                direction = RevitExtensions2.GetAxisPoint(Plane.CreateByNormalAndOrigin(View.ViewDirection, XYZ.Zero), span);
            }
            else if (reference is DetailLine detailLine)
            {
                if (detailLine.GeometryCurve is Line line)
                {
                    direction = line.Direction;
                }
            }
            else if (reference is ReferencePlane referencePlane)
            {
                // For reference planes, only the first curve shown in this view counts, and only
                // if it is a straight line.
                if (referencePlane.GetCurvesInView((DatumExtentType)ResourceData.ReadInt32(51800), View).FirstOrDefault() is Line line)
                {
                    direction = line.Direction;
                }
            }
            else if (reference is Floor || reference is Level)
            {
                direction = View.RightDirection;
            }
            else if (reference is Wall wall)
            {
                try
                {
                    // The wall's orientation crossed with the view direction lies in the view
                    // plane. For example, orientation (0,1,0) with view direction (0,0,1) gives
                    // (1,0,0). Any exception here leaves direction null.
                    direction = wall.Orientation.CrossProduct(View.ViewDirection);
                }
                catch { }
            }
            if (direction == null)
            {
                return null;
            }
            return direction.Normalize();
        }

        /// <summary>
        /// Picks one connector of the element's connector pair and returns null if either is
        /// missing. When the span between them is parallel to the view direction, an angle test
        /// against the view direction decides. Otherwise the signed components are compared: span
        /// (3,1,0) gives first, while (1,3,0), (2,2,0) and (-5,1,0) give second.
        /// </summary>
        private static Connector SelectConnector(Element element, View view)
        {
            if (!RevitExtensions2.TryGetConnectorPair(element, out Connector first, out Connector second, null) || first == null || second == null)
            {
                return null;
            }

            XYZ span = first.Origin - second.Origin;
            if (RevitExtensions2.IsParallel(view.ViewDirection, span, ResourceData.ReadDouble(51804)))
            {
                if (!RevitExtensions2.AngleWithin(view.ViewDirection, span, ResourceData.ReadDouble(51812)))
                {
                    return second;
                }
                return first;
            }

            if (!(span.X > span.Y))
            {
                return second;
            }
            return first;
        }

        /// <summary>
        /// Returns direction unchanged when it lies within a ResourceData angle of reference, and
        /// its negation otherwise. For example, direction (1,0,0) against reference (-1,0.1,0)
        /// becomes (-1,0,0).
        /// </summary>
        protected static XYZ NormalizeDirection(XYZ direction, XYZ reference)
        {
            if (!RevitExtensions2.AngleWithin(reference, direction, ResourceData.ReadDouble(51820)))
            {
                return direction.Negate();
            }
            return direction;
        }

        /// <summary>
        /// The out values first get defaults, and the branch order matters: reference planes and
        /// levels return at once, floors and walls go to face search, and all later branches need
        /// visible geometry. Changes to candidate reach the caller through ref.
        /// </summary>
        private Reference FindElementReference(out XYZ dimensionPoint, out Reference planarReference, out ElementReferenceType referenceType, out bool usedPlanarFace, ref ReferenceCandidate candidate)
        {
            dimensionPoint = null;
            planarReference = null;
            referenceType = (ElementReferenceType)ResourceData.ReadInt32(51828);
            usedPlanarFace = ResourceData.ReadInt32(51832) != 0;
            ElementGeometry geometry = RevitExtensions2.GetVisibleGeometry(candidate.element, View, ResourceData.ReadInt32(51836) != 0);

            if (candidate.element is ReferencePlane referencePlane)
            {
                Plane plane = referencePlane.GetPlane();
                // The pick point is the main selection projected onto the plane, or null when
                // nothing is selected.
                candidate.pickPoint = MainSelectionIsEmpty ? null : RevitExtensions2.ProjectPointOnPlane(plane, MainSelection);
                referenceType = (ElementReferenceType)ResourceData.ReadInt32(51840);
                return referencePlane.GetReference();
            }

            if (candidate.element is Level level)
            {
                // For a level, the pick point always takes the level's elevation as Z; X and Y
                // come from the selection, or from ResourceData when nothing is selected.
                candidate.pickPoint = MainSelectionIsEmpty
                    ? new XYZ(ResourceData.ReadDouble(51844), ResourceData.ReadDouble(51852), level.Elevation)
                    : new XYZ(MainSelection.X, MainSelection.Y, level.Elevation);
                referenceType = (ElementReferenceType)ResourceData.ReadInt32(51860);
                return level.GetPlaneReference();
            }

            if (candidate.element is Floor || candidate.element is Wall)
            {
                // The offset from the element's view bounding-box centre to the selection flips
                // candidate.direction toward the selected side before faces are searched.
                XYZ offset = MainSelection - RevitExtensions2.GetCenter(candidate.element.get_BoundingBox(View));
                referenceType = (ElementReferenceType)ResourceData.ReadInt32(51864);
                return FindFaceOrLineReference(geometry, NormalizeDirection(candidate.direction, offset), ref candidate);
            }

            if (geometry.GeometryElement == null)
            {
                return null;
            }

            if (candidate.pickPoint != null)
            {
                bool hasConnectorProfile = ElementExtensions.HasConnectorProfile(candidate.element);
                DimensionRefPointType refPointType = DimensionReferencePointType;
                bool useDimensionPoints;
                // The default mode uses one resource flag and one specific mode uses another. Any
                // other mode uses the dimension points only for elements with a connector profile.
                if (refPointType == default)
                {
                    useDimensionPoints = ResourceData.ReadInt32(51872) != 0;
                }
                else if ((int)refPointType == ResourceData.ReadInt32(51868))
                {
                    useDimensionPoints = ResourceData.ReadInt32(51876) != 0;
                }
                else
                {
                    useDimensionPoints = hasConnectorProfile;
                }

                if (useDimensionPoints)
                {
                    XYZ originalPickPoint = candidate.pickPoint;
                    DimensionPoints points = CreateDimension(candidate.element, hasConnectorProfile, candidate.pickPoint, candidate.startPoint, candidate.direction, ResourceData.ReadInt32(51880) != 0);
                    // These outs keep CreateDimension's values even when no first reference comes
                    // back and the code falls through to geometry matching with the saved pick
                    // point.
                    dimensionPoint = points.Point1;
                    planarReference = points.Reference2;
                    if (points.Reference1 != null)
                    {
                        return points.Reference1;
                    }
                    candidate.pickPoint = originalPickPoint;
                }

                // A geometry match at the pick point returns its local point reference; when there
                // is no match or no reference, the code goes on to the kind-specific search.
                ConnectorMatch match = geometry.FindMatch(candidate.pickPoint);
                Reference matchedReference = match == null ? null : match.LocalPointReference;
                if (matchedReference != null)
                {
                    return matchedReference;
                }
            }

            Element element = candidate.element;
            // Grids do not return here. For line snaps the pick point moves onto the grid line:
            // without a selection it is one unit off the origin along the line direction crossed
            // with Z, otherwise it is the selection's projection. The code then falls through to
            // the edge-line search.
            if (element is Grid)
            {
                referenceType = (ElementReferenceType)ResourceData.ReadInt32(51884);
                if (candidate.isLineSnap)
                {
                    Line gridLine = geometry.GeometryElement.OfType<Line>().FirstOrDefault();
                    if (gridLine != null)
                    {
                        if (MainSelectionIsEmpty)
                        {
                            candidate.pickPoint = gridLine.Origin + gridLine.Direction.CrossProduct(XYZ.BasisZ);
                        }
                        else
                        {
                            IntersectionResult projection = gridLine.Project(MainSelection);
                            if (projection != null)
                            {
                                candidate.pickPoint = projection.XYZPoint;
                            }
                        }
                    }
                }
            }
            else if (element is FamilyInstance familyInstance)
            {
                // A family instance that already has a connector gives no reference; otherwise its
                // faces or lines are searched toward the selection.
                if (candidate.connector != null)
                {
                    return null;
                }

                XYZ offset = MainSelection - RevitExtensions2.GetCenter(familyInstance.get_BoundingBox(View));
                referenceType = (ElementReferenceType)ResourceData.ReadInt32(51888);
                return FindFaceOrLineReference(geometry, NormalizeDirection(candidate.direction, offset), ref candidate);
            }

            // Only the first line that passes IsSuitableLine is used; if there is none, the result
            // is null.
            Line edgeLine = geometry.GeometryElement.OfType<Line>().FirstOrDefault(IsSuitableLine);
            if (edgeLine == null)
            {
                return null;
            }

            if (candidate.pickPoint != null)
            {
                usedPlanarFace = ResourceData.ReadInt32(51892) != 0;
            }
            else
            {
                // Without an earlier pick point, the selection is projected onto the edge line,
                // and the result is kept only when a selection exists.
                IntersectionResult projection = RevitExtensions2.GetNormalizedLine(edgeLine).Project(MainSelection);
                if (projection != null && !MainSelectionIsEmpty)
                {
                    candidate.pickPoint = projection.XYZPoint;
                }
            }
            return edgeLine.Reference;
        }

        /// <summary>
        /// Returns the nearest planar face of the first solid whose normal is parallel to
        /// targetPoint, ranked by its origin's projection length along the sight line. If there is
        /// none, it returns the nearest line nearly perpendicular to targetPoint. Null means
        /// neither was found.
        /// </summary>
        private Reference FindFaceOrLineReference(ElementGeometry geometry, XYZ targetPoint, ref ReferenceCandidate candidate)
        {
            // The target direction is turned into the geometry's own coordinates so faces are
            // compared before their transform, and results are transformed back afterwards.
            XYZ closestPoint = geometry.TransformDirection(targetPoint);
            Line sightLine = Line.CreateUnbound(XYZ.Zero, closestPoint);
            Solid solid = geometry.GeometryElement.OfType<Solid>().FirstOrDefault();
            if (solid != null)
            {
                var faces = solid.Faces.OfType<PlanarFace>()
                    .Where(face => closestPoint != null
                        ? RevitExtensions2.IsParallel(face.FaceNormal, closestPoint, ResourceData.ReadDouble(108836))
                        : ResourceData.ReadInt32(108844) != 0)
                    .OrderBy(face => RevitExtensions2.GetProjectionLength(sightLine, face.Origin));
                if (faces.Any())
                {
                    XYZ projectedPoint;
                    if (candidate.linkInstance != null)
                    {
                        // For linked elements, the selection is moved into the link's coordinates
                        // through the inverse of its total transform.
                        projectedPoint = candidate.linkInstance.GetTotalTransform().Inverse.OfPoint(MainSelection);
                    }
                    else
                    {
                        projectedPoint = MainSelection;
                    }

                    PlanarFace nearestFace = faces.First();
                    XYZ faceNormal = geometry.TransformVector(nearestFace.FaceNormal);
                    XYZ faceOrigin = geometry.TransformPoint(nearestFace.Origin);
                    Plane facePlane = Plane.CreateByNormalAndOrigin(faceNormal, faceOrigin);
                    // The pick point becomes the selection projected onto the transformed face
                    // plane, or null when nothing is selected.
                    candidate.pickPoint = MainSelectionIsEmpty ? null : RevitExtensions2.ProjectPoint(facePlane, projectedPoint, out double distance);
                    return nearestFace.Reference;
                }
            }

            var lines = geometry.GeometryElement.OfType<Line>()
                .Select(line => (line, geometry.TransformVector(line.Direction), geometry.TransformPoint(line.Origin)))
                .Where(lineCandidate => RevitExtensions2.IsNearlyPerpendicular(lineCandidate.Item2, targetPoint, ResourceData.ReadDouble(108848)))
                .OrderBy(lineCandidate => RevitExtensions2.GetProjectionLength(sightLine, lineCandidate.Item3));
            if (!lines.Any())
            {
                return null;
            }

            (Line, XYZ, XYZ) nearestLine = lines.First();
            // candidate.startPoint receives the chosen line's transformed direction vector, not a
            // point on the line.
            candidate.startPoint = nearestLine.Item2;
            Line unboundLine = Line.CreateUnbound(nearestLine.Item3, nearestLine.Item2);
            candidate.pickPoint = MainSelectionIsEmpty ? null : unboundLine.Project(MainSelection).XYZPoint;
            return nearestLine.Item1.Reference;
        }

        /// <summary>
        /// Per-element search state is passed by ref through FindElementReference and
        /// FindFaceOrLineReference. Because this is a struct, a copied variable does not see later
        /// updates.
        /// </summary>
        private struct ReferenceCandidate
        {
            public Element element;
            public XYZ pickPoint;
            public XYZ direction;
            public XYZ startPoint;
            public bool isLineSnap;
            public Connector connector;
            public RevitLinkInstance linkInstance;
        }
    }
}
