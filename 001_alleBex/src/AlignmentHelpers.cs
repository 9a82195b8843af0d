/*
 * Measures line-based Revit elements (their line, top/bottom and side distances, and for one
 * category a trade size) into ElementSpacingInfo snapshots, then moves elements so a tier lines up
 * with a reference or anchor. TryCollectTier gathers a reference and its parallel spokes through
 * ToSpacingInfo. ApplyTierSpacing, ProjectElementToLine and SetLevelOffset apply vertical-style
 * offsets. AlignTierElements sorts the tier across the run and walks outward from the anchor in
 * both directions through an AlignmentContext that holds the shared anchor, sorted array, current
 * element and running offset. Snapshots are not updated by moves, so the moving methods measure
 * the element from the document again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.RunAlignment;

namespace alleBex
{
    internal static partial class AlignmentHelpers
    {
        /// <summary>
        /// Measures the reference first, then each spoke; one spoke that cannot be measured or is
        /// not parallel to the reference within tolerance rejects the whole tier. On success the
        /// spoke list holds the measured spokes in input order.
        /// </summary>
        internal static bool TryCollectTier(Element referenceElement, IEnumerable<Element> spokeElements, bool isExhaustive, out ElementSpacingInfo referenceRunElement, out List<ElementSpacingInfo> spokeRunElements)
        {
            // Created before any checks so that an empty spoke sequence gives an empty list rather
            // than null.
            spokeRunElements = new List<ElementSpacingInfo>();

            referenceRunElement = referenceElement.ToSpacingInfo(isExhaustive);
            if (referenceRunElement == null) 
            {
                spokeRunElements = null;
                // The reference could not be measured: no partial list is handed back, and the
                // result is the flag stored for this case.
                return ResourceData.ReadInt32(19016) != 0;
            }

            foreach (Element element in spokeElements)
            {
                // Skips the reference by id, so passing it among the spokes does not add it twice.
                if (element.Id == referenceRunElement.ElementId)
                {
                    continue;
                }

                var nextRunElementData = element.ToSpacingInfo(isExhaustive);
                if (nextRunElementData == null || 
                    !RevitExtensions2.IsParallel(referenceRunElement.Direction, nextRunElementData.Direction, ResourceData.ReadDouble(19020)))
                {
                    // Both outputs are cleared, so spokes already added are discarded along with
                    // the reference.
                    referenceRunElement = null;
                    spokeRunElements = null;
                    return ResourceData.ReadInt32(19028) != 0;
                }

                spokeRunElements.Add(nextRunElementData);
            }

            return ResourceData.ReadInt32(19032) != 0;
        }

        /// <summary>
        /// Any exception while measuring becomes a null result, which callers treat as an element
        /// that cannot be measured.
        /// </summary>
        internal static ElementSpacingInfo ToSpacingInfo(this Element e, bool isExhaustive)
        {
            try
            {
                var element = new ElementSpacingInfo();
                // The cast throws if the location is not a LocationCurve, and a non-line curve
                // gives null here so the next line throws; both cases end in the catch below.
                Line line = ((LocationCurve)e.Location).Curve as Line;
                element.Direction = line.Direction;
                element.OriginPoint = line.Origin;
                element.ElementId = e.Id;
                // The size value is scaled by a stored divisor to give the distance from the
                // centreline to the top or bottom edge; the side distance below is derived the
                // same way.
                element.DistanceFromOriginToTopOrBottom = RevitExtensions2.GetSizeValueWithFallback(e, ResourceData.ReadInt32(19036) != 0, isExhaustive, ResourceData.ReadDouble(19040), ResourceData.ReadInt32(19048) != 0) / ResourceData.ReadDouble(19052);
                element.DistanceFromOriginToSide = RevitExtensions2.GetSizeValue(e, ResourceData.ReadInt32(19060) != 0, isExhaustive, ResourceData.ReadDouble(19064), ResourceData.ReadInt32(19072) != 0) / ResourceData.ReadDouble(19076);
              
                // Only elements of one category get a trade size; for all others TradeSize stays
                // 0.
                if (RevitExtensions2.ToInt(e.Category.Id) == ResourceData.ReadInt32(19084))
                {
                    // A missing parameter makes this call throw, so the whole snapshot becomes
                    // null rather than one without a trade size.
                    element.TradeSize = e.get_Parameter((BuiltInParameter)ResourceData.ReadInt32(19088)).AsDouble();
                }
                return element;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Each spoke is measured again from the document because the passed snapshots may predate
        /// earlier moves; the reference snapshot is used as given.
        /// </summary>
        internal static void ApplyTierSpacing(
            this ElementSpacingInfo referenceElementData, List<ElementSpacingInfo> spokeElements, AlignmentType alignment, Document document, bool isExhaustive)
        {
            Line referenceLine = Line.CreateUnbound(referenceElementData.OriginPoint, referenceElementData.Direction);
            foreach (ElementSpacingInfo featureItemElement in spokeElements)
            {
                ElementSpacingInfo elementData = document.GetElement(featureItemElement.ElementId).ToSpacingInfo(isExhaustive);
                // Z gap between the reference line's closest point to the spoke origin and that
                // origin; e.g. closest point at Z 10 and origin at Z 8 gives 2.
                double num = referenceLine.Project(elementData.OriginPoint).XYZPoint.Z - elementData.OriginPoint.Z;
                // One alignment value takes one stored sign and every other alignment takes the
                // other.
                int sign = (int)alignment != ResourceData.ReadInt32(19092) ? ResourceData.ReadInt32(19096) : ResourceData.ReadInt32(19100);
                // Adds the signed difference in edge distances so edges, not centrelines, meet;
                // with num 2, spoke distance 0.5 and reference 0.3, offset is 2 plus sign times
                // 0.2.
                double offset = num + sign * (elementData.DistanceFromOriginToTopOrBottom - referenceElementData.DistanceFromOriginToTopOrBottom);
                ElementTransformUtils.MoveElement(document, elementData.ElementId, new XYZ(ResourceData.ReadDouble(19104), ResourceData.ReadDouble(19112), offset));
            }
        }

        /// <summary>
        /// Mutates the caller's list by adding the anchor when it is missing. Each outward walk
        /// starts again from the anchor, with the context carrying the previous element and running
        /// offset between steps.
        /// </summary>
        internal static void AlignTierElements(
            this ElementSpacingInfo anchor, List<ElementSpacingInfo> spokeElements, Document document, RunAlignmentConfigurationDataBase configuration, bool isExhaustive)
        {
            var context = new AlignmentContext();
            context.anchor = anchor;
            context.document = document;
            context.isExhaustive = isExhaustive;
            context.configuration = configuration;
            context.shouldAlign = ResourceData.ReadInt32(19120) != 0;

            // After this the anchor id is always in the list, so the FindIndex below cannot return
            // -1.
            if (EnumerableExtensions.None(spokeElements, context.HasAnchorId))
            {
                spokeElements.Add(context.anchor);
            }

            // Nothing to align when the list is below the stored minimum count or holds only the
            // anchor.
            if (spokeElements.Count < ResourceData.ReadInt32(19124) || EnumerableExtensions.None(spokeElements, context.IsAfterAnchor))
            {
                return;
            }

            // Null means no cross-run direction could be built, which is reported as an error with
            // nothing moved.
            context.elements = SortAlongRun(spokeElements);
            if (context.elements == null)
            {
                Dialogs.ShowError(SharedHolder702.GetMessage(), StringHolder.Text);
                return;
            }

            context.anchorLine = Line.CreateUnbound(context.anchor.OriginPoint, context.anchor.Direction);
            // Found by id, since the sorted array holds the list's entries and the anchor may be a
            // different instance with the same id.
            int anchorIndex = Array.FindIndex(context.elements, context.IsAnchorElement);

            // Reset so the walk toward the start of the array measures from the anchor.
            context.currentElement = context.anchor;
            context.currentOffset = ResourceData.ReadDouble(19128);

            int num;
            for (num = anchorIndex - ResourceData.ReadInt32(19136); num >= ResourceData.ReadInt32(19144); num -= ResourceData.ReadInt32(19140))
            {
                context.AlignElementAt(num);
            }

            // Reset again so the second walk does not continue from where the first walk ended.
            context.currentElement = context.anchor;
            context.currentOffset = ResourceData.ReadDouble(19148);

            int num2 = anchorIndex + ResourceData.ReadInt32(19156);
            while (num2 <= context.elements.Length - ResourceData.ReadInt32(19164))
            {
                context.AlignElementAt(num2);
                num2 += ResourceData.ReadInt32(19160);
            }

            // A cleared flag after both walks produces a warning; the moves already made stay.
            if (!context.shouldAlign)
            {
                Dialogs.ShowWarning(InstanceHolder06310.GetMessage(), StringHolder.Text);
            }
        }

        /// <summary>
        /// Three modes: centre-to-centre uses the configuration's spacing for both trade sizes plus
        /// padding, one stored type returns a fixed common spacing, and any other type spaces edges
        /// apart.
        /// </summary>
        private static double GetSpacing(ElementSpacingInfo element, ElementSpacingInfo otherElement, RunAlignmentConfigurationDataBase configuration)
        {
            AlignmentAndSpacingPreferences alignmentAndSpacingPreferences = SelfHolder92.GetPreferences(DuskyCanopyHolder.GetInstance());
            RunAlignmentConfigurationDataBase runAlignmentConfigurationDataBase = configuration;

            double alignmentValue;
            if (alignmentAndSpacingPreferences.SpacingType == SpacingType.CenterToCenter)
            {
                // Both trade sizes are 0 for elements outside the trade-size category, so the
                // configuration is asked with zeros for them.
                alignmentValue = runAlignmentConfigurationDataBase.GetSpacing(element.TradeSize, otherElement.TradeSize) + alignmentAndSpacingPreferences.CenterToCenterPadding;
                if (alignmentAndSpacingPreferences.CenterToCenterRounding != ResourceData.ReadDouble(19168))
                {
                    alignmentValue = NumericExtensions.RoundToIncrement(alignmentValue, alignmentAndSpacingPreferences.CenterToCenterRounding, ResourceData.ReadInt32(19176), ResourceData.ReadInt32(19180) != 0);
                }
                return alignmentValue;
            }

            if ((int)alignmentAndSpacingPreferences.SpacingType == ResourceData.ReadInt32(19184))
            {
                return alignmentAndSpacingPreferences.CommonSpacing;
            }

            // Edge gap plus both side distances; e.g. gap 0.25 with sides 0.1 and 0.15 gives 0.5
            // before rounding.
            double num = alignmentAndSpacingPreferences.EdgeToEdgeSpacing + element.DistanceFromOriginToSide + otherElement.DistanceFromOriginToSide;
            if (alignmentAndSpacingPreferences.EdgeToEdgeRounding != ResourceData.ReadDouble(19188))
            {
                num = NumericExtensions.RoundToIncrement(num, alignmentAndSpacingPreferences.EdgeToEdgeRounding, ResourceData.ReadInt32(19196), ResourceData.ReadInt32(19200) != 0);
            }
            return num;
        }

        /// <summary>
        /// Builds a cross-run line from a point on the first element's line, at one element's
        /// height, to that element's origin, then ranks every element by the distance from a fixed
        /// point on that line to its projection.
        /// </summary>
        private static ElementSpacingInfo[] SortAlongRun(
            List<ElementSpacingInfo> spokeElements)
        {
            XYZ projectedPoint = Line.CreateUnbound(spokeElements.First().OriginPoint, spokeElements.First().Direction)
                .Project(spokeElements[ResourceData.ReadInt32(19204)].OriginPoint).XYZPoint;
            XYZ startPoint = new XYZ(projectedPoint.X, projectedPoint.Y, spokeElements[ResourceData.ReadInt32(19208)].OriginPoint.Z);
            // A zero-length cross line cannot be created, so an element lying on the first
            // element's line in plan yields null instead.
            if (startPoint.IsAlmostEqualTo(spokeElements[ResourceData.ReadInt32(19212)].OriginPoint))
            {
                return null;
            }

            Line crossLine = Line.CreateBound(startPoint, spokeElements[ResourceData.ReadInt32(19216)].OriginPoint);
            XYZ direction = crossLine.Direction;
            XYZ origin = crossLine.Origin;
            Line segment = Line.CreateUnbound(origin, direction);
            XYZ endPoint = new XYZ(
                origin.X + ResourceData.ReadDouble(19220) * direction.X,
                origin.Y + ResourceData.ReadDouble(19228) * direction.Y,
                ResourceData.ReadDouble(19236));

            // Writes SortingDistance into the shared snapshots, so the caller's list entries carry
            // it as well.
            spokeElements.ForEach(
                delegate (ElementSpacingInfo element)
                {
                    element.SortingDistance = endPoint.DistanceTo(segment.Project(element.OriginPoint).XYZPoint);
                });

            // OrderBy is stable, so entries at equal distance keep their list order.
            return spokeElements.OrderBy(element => element.SortingDistance).ToArray();
        }

        /// <summary>
        /// Moves otherElement in plan so it sits distanceToPriorRun away from the anchor's line,
        /// measured along the horizontal line from that line to the element.
        /// </summary>
        private static bool TryPlaceAlongRun(ElementSpacingInfo anchor, ElementSpacingInfo otherElement, double distanceToPriorRun, Document document)
        {
            XYZ projectedPoint = Line.CreateUnbound(anchor.OriginPoint, anchor.Direction).Project(otherElement.OriginPoint).XYZPoint;
            // The element's Z is replaced by the projection's Z so only the plan offset counts; an
            // element already on the anchor line is not moved.
            if (projectedPoint.IsAlmostEqualTo(new XYZ(otherElement.OriginPoint.X, otherElement.OriginPoint.Y, projectedPoint.Z), ResourceData.ReadDouble(19244)))
            {
                return ResourceData.ReadInt32(19252) != 0;
            }

            // Bound line from the projection to the origin, so its origin is the projection and
            // its direction points toward the element.
            Line crossLine = Line.CreateBound(new XYZ(projectedPoint.X, projectedPoint.Y, otherElement.OriginPoint.Z), otherElement.OriginPoint);
            XYZ direction = crossLine.Direction;
            XYZ origin = crossLine.Origin;
            XYZ targetPoint = new XYZ(
                origin.X + distanceToPriorRun * direction.X,
                origin.Y + distanceToPriorRun * direction.Y,
                ResourceData.ReadDouble(19256));
            // E.g. projection at (0,0), element at (3,0) and distance 2 give target (2,0), so the
            // move is x = -1, y = 0.
            double x = targetPoint.X - otherElement.OriginPoint.X;
            double y = targetPoint.Y - otherElement.OriginPoint.Y;

            ElementTransformUtils.MoveElement(document, otherElement.ElementId, new XYZ(x, y, ResourceData.ReadDouble(19264)));
            return ResourceData.ReadInt32(19272) != 0;
        }

        /// <summary>
        /// Projects the line's origin onto the element's own line to find the height gap, then adds
        /// or subtracts the edge distance depending on alignToTop.
        /// </summary>
        internal static ElementSpacingInfo ProjectElementToLine(
            this ElementSpacingInfo element, Line line, Document document, bool alignToTop, bool isExhaustive)
        {
            IntersectionResult intersectionResult = Line.CreateUnbound(element.OriginPoint, element.Direction).Project(line.Origin);
            double difference = line.Origin.Z - intersectionResult.XYZPoint.Z;
            double edgeDistance;
            if (!alignToTop)
            {
                edgeDistance = -element.DistanceFromOriginToTopOrBottom;
            }
            else
            {
                edgeDistance = element.DistanceFromOriginToTopOrBottom;
            }
            // E.g. line origin at Z 10, projection at Z 9 and edge distance 0.5 give 1.5 when
            // aligning to top and 0.5 otherwise.
            double offset = difference + edgeDistance;
            ElementTransformUtils.MoveElement(document, element.ElementId, new XYZ(ResourceData.ReadDouble(19276), ResourceData.ReadDouble(19284), offset));
            // Measured again after the move because the passed snapshot still holds the old
            // origin.
            return document.GetElement(element.ElementId).ToSpacingInfo(isExhaustive);
        }

        /// <summary>
        /// Moves the element so its top or bottom edge sits offsetFromLevel above its level;
        /// without a level a stored default elevation is used.
        /// </summary>
        internal static ElementSpacingInfo SetLevelOffset(
            this ElementSpacingInfo element, double offsetFromLevel, Document document, bool alignToTop, bool isExhaustive)
        {
            Element revitElement = document.GetElement(element.ElementId);
            Level level = RevitExtensions2.GetLevel(revitElement);
            double levelElevation = ResourceData.ReadDouble(19292);
            if (level != null)
            {
                levelElevation = level.Elevation;
            }

            // E.g. level at 100, offset 8, origin at Z 105 and edge distance 0.5 give 3.5 when
            // aligning to top.
            double offset = levelElevation + offsetFromLevel - element.OriginPoint.Z +
                (alignToTop ? element.DistanceFromOriginToTopOrBottom : -element.DistanceFromOriginToTopOrBottom);
            ElementTransformUtils.MoveElement(document, element.ElementId, new XYZ(ResourceData.ReadDouble(19300), ResourceData.ReadDouble(19308), offset));
            return revitElement.ToSpacingInfo(isExhaustive);
        }

        /// <summary>
        /// A snapshot taken when measured; nothing here updates it when the element moves.
        /// </summary>
        internal sealed class ElementSpacingInfo
        {
            /// <summary>
            /// Matches only when ids are equal and both origin and direction agree within stored
            /// tolerances; any other case returns the flag stored for a mismatch.
            /// </summary>
            public static bool IsSameLocation(ElementSpacingInfo first, ElementSpacingInfo second)
            {
                if (first.ElementId == second.ElementId)
                {
                    if (first.OriginPoint.IsAlmostEqualTo(second.OriginPoint, ResourceData.ReadDouble(101600)))
                    {
                        return first.Direction.IsAlmostEqualTo(second.Direction, ResourceData.ReadDouble(101608));
                    }
                }
                return ResourceData.ReadInt32(101616) != 0;
            }

            public ElementId ElementId { get; set; }

            public XYZ OriginPoint { get; set; }

            public XYZ Direction { get; set; }

            public double DistanceFromOriginToTopOrBottom { get; set; }

            public double DistanceFromOriginToSide { get; set; }

            public double TradeSize { get; set; }

            /// <summary>
            /// Meaningful only after SortAlongRun has filled it; otherwise 0.
            /// </summary>
            public double SortingDistance { get; set; }
        }

        internal sealed class AlignmentTier
        {
            public ElementSpacingInfo StationaryElement { get; set; }

            /// <summary>
            /// Initialised so a new tier always has a list to add to.
            /// </summary>
            public List<ElementSpacingInfo> TierElements { get; set; } = new List<ElementSpacingInfo>();
        }

        private sealed partial class AlignmentContext
        {
            /// <summary>
            /// Shared by both outward walks; the anchor is what each walk restarts from.
            /// </summary>
            public ElementSpacingInfo anchor;
            public Document document;
            public ElementSpacingInfo[] elements;
            public bool isExhaustive;
            public Line anchorLine;
            /// <summary>
            /// The element the next step is measured from; reset to the anchor before each walk.
            /// </summary>
            public ElementSpacingInfo currentElement;
            public RunAlignmentConfigurationDataBase configuration;
            public double currentOffset;
            /// <summary>
            /// Starts from a stored value and is checked after both walks to decide on the warning.
            /// </summary>
            public bool shouldAlign;

            internal bool HasAnchorId(ElementSpacingInfo element)
            {
                return element.ElementId == anchor.ElementId;
            }

            /// <summary>
            /// True for any element whose id differs from the anchor's, wherever it sits in the
            /// list.
            /// </summary>
            internal bool IsAfterAnchor(ElementSpacingInfo element)
            {
                return element.ElementId != anchor.ElementId;
            }

            internal bool IsAnchorElement(ElementSpacingInfo element)
            {
                return element.ElementId == anchor.ElementId;
            }
        }
    }
}
