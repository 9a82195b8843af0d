/*
 * Revit helpers that place dimensions between a wall reference and the geometry of a family
 * instance, find the line or point of an element's geometry lying near a given plan position, and
 * delete dimensions that tie a fabrication part to instances of chosen types. Each public method
 * runs a LINQ pipeline over geometry objects, and its per-call state lives in a small context
 * class whose methods serve as the filters and sort keys. Stateless lambdas are cached in static
 * DelegateCache fields on first use. Every dimension is created through TryCreateDimension, which
 * turns any exception into a stored flag. RemoveStaleDimensions collects ids while enumerating and
 * deletes them only afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class GeometryDimensionHelpers
    {
        /// <summary>
        /// Reads the instance's visible geometry into context.Host, keeps the planar faces of its
        /// solids, orders them by distance from offSet and dimensions the first one against
        /// wallReference. The result of TryCreateDimension is ignored, so a failed dimension goes
        /// unreported.
        /// </summary>
        public static void DimensionFaceAtOffset(this FamilyInstance elev, View view, double offSet, Reference wallReference)
        {
            PlaneOffsetContext context = new PlaneOffsetContext
            {
                Offset = offSet,
                Host = RevitExtensions2.GetVisibleGeometry(elev, view, ResourceData.ReadInt32(58784) != 0)
            };
            // Each `??` assignment builds the delegate on the first call and reuses the same
            // instance on later calls.
            IEnumerable<Solid> solids = SelfHolder0483.Invoke(context.Host)
                .Where(DelegateCache.SolidOnlyFilter ?? (DelegateCache.SolidOnlyFilter = DelegateCache.Instance.IsSolid))
                .Cast<Solid>();
            // A face must pass both filters: IsHorizontalFace tests the X component of the face's
            // vector and IsVerticalFace tests its Y component, each against its own stored value.
            IEnumerable<PlanarFace> planarFacesFilter = solids
                .SelectMany(DelegateCache.SolidFaceSelector ?? (DelegateCache.SolidFaceSelector = DelegateCache.Instance.GetSolidFaces))
                .Where(DelegateCache.PlanarFaceFilter ?? (DelegateCache.PlanarFaceFilter = DelegateCache.Instance.IsPlanarFace))
                .Cast<PlanarFace>()
                .Where(DelegateCache.HorizontalFaceFilter ?? (DelegateCache.HorizontalFaceFilter = DelegateCache.Instance.IsHorizontalFace))
                .Where(DelegateCache.VerticalFaceFilter ?? (DelegateCache.VerticalFaceFilter = DelegateCache.Instance.IsVerticalFace));
            // The sort key is GetOffsetDistance. For example, with offSet 2.5 and faces whose
            // transformed coordinates are 3.0 and 1.0, the differences 0.5 and -1.5 go through
            // Holder66 before ordering.
            PlanarFace planarFace = SequenceIterators.FirstItem<PlanarFace>(
                SequenceIterators.OrderByKey<PlanarFace, double>(planarFacesFilter, context.GetOffsetDistance));
            // The chosen face is dimensioned only when the LengthComparer check against
            // GeometryObjectHolder.Instance holds.
            if (LengthComparer.Call(planarFace, GeometryObjectHolder.Instance))
            {
                view.TryCreateDimension(wallReference, InstanceHolder274.Invoke(planarFace));
            }
        }

        public static void DimensionLinesOnInstance(this FamilyInstance elev, View view, Reference wallReference)
        {
            // The Options object is fully configured with the view and two stored flags before
            // HolderYucca reads the geometry with it.
            Options options = InstanceHolder316.Call();
            SelfInstanceHolder472.Invoke(options, view);
            SingletonHolder46.Invoke(options, ResourceData.ReadInt32(58788) != 0);
            ServiceHolder85.Invoke(options, ResourceData.ReadInt32(58792) != 0);
            // Get the geometry of the family instance
            GeometryElement instGeometry = Holder506.Invoke(
                GeometryInstanceCasts.CastToGeometryInstance(((IEnumerable<GeometryObject>)HolderYucca.Invoke(elev, options)).FirstOrDefault()));
            // Only lines are kept. They come from the first geometry object of the instance, read
            // as a geometry instance.
            IEnumerator<Line> linesf = EnumeratorFactory.Invoke(instGeometry
                .Where(DelegateCache.LineOnlyFilter ?? (DelegateCache.LineOnlyFilter = DelegateCache.Instance.IsLine))
                .Cast<Line>());
            // The finally block releases the enumerator on every exit, including the early return
            // inside the loop.
            try
            {
                while (ViewFilter.Invoke(linesf))
                {
                    Line line = LineCursor.Invoke(linesf);
                    // The three nested tests inspect the same value taken from the line. The X and
                    // Y parts must be near stored values and the Catalog2 part must not be near
                    // its stored value, and each test has its own tolerance.
                    if (NumericExtensions.IsAlmostEqual(CoordinateX.Invoke(InstanceHolder05510.Invoke(line)), ResourceData.ReadDouble(58796), ResourceData.ReadDouble(58804)))
                    {
                        if (NumericExtensions.IsAlmostEqual(InstanceHolder10414.Invoke(InstanceHolder05510.Invoke(line)), ResourceData.ReadDouble(58812), ResourceData.ReadDouble(58820)))
                        {
                            if (!NumericExtensions.IsAlmostEqual(Catalog2.Invoke(InstanceHolder05510.Invoke(line)), ResourceData.ReadDouble(58828), ResourceData.ReadDouble(58836)))
                            {
                                // The method returns at the first successful dimension, so it
                                // creates at most one. A failed attempt moves on to the next line.
                                if (view.TryCreateDimension(wallReference, TooltipBuilder.Invoke(line))) { return; }
                            }
                        }
                    }
                }
            }
            finally
            {
                if (linesf != null)
                {
                    InstanceHolder0177.Invoke(linesf);
                }
            }
        }

        /// <summary>
        /// Resolves the creation target through the view and passes the view and both references to
        /// SlotHolder014. Any exception becomes the second stored flag, which lets
        /// DimensionLinesOnInstance keep trying other lines.
        /// </summary>
        private static bool TryCreateDimension(this View view, Reference firstReference, Reference secondReference)
        {
            try
            {
                SlotHolder014.Invoke(DefaultHolder110.Invoke(SingletonHolder0246.Invoke(view)), view, firstReference, secondReference);
                return ResourceData.ReadInt32(58844) != 0;
            }
            catch (Exception)
            {
                return ResourceData.ReadInt32(58848) != 0;
            }
        }

        /// <summary>
        /// A matching line is tried first and a matching point second. Null is returned when
        /// neither is found.
        /// </summary>
        public static Reference FindNearestReference(this ElementGeometry geometry, XYZ direction)
        {
            Line line = geometry.FindMatchingLine(direction);
            if (!LengthComparer.Call(line, GeometryObjectHolder.Instance))
            {
                Point point = geometry.FindMatchingPoint(direction);
                if (point != null)
                {
                    return ResourceLocator.Call(point);
                }
                return null;
            }
            return TooltipBuilder.Invoke(line);
        }

        /// <summary>
        /// Returns the first line, in geometry order, that is parallel within tolerance to the
        /// transformed vector and whose transformed Holder87 point is close in plan to direction.
        /// Direction is compared as a plan position, not as a vector.
        /// </summary>
        private static Line FindMatchingLine(this ElementGeometry geometry, XYZ direction)
        {
            LineDirectionContext context = new LineDirectionContext
            {
                Geometry = geometry,
                Direction = direction
            };
            return SelfHolder0483.Invoke(context.Geometry)
                .Where(DelegateCache.CurveFilter ?? (DelegateCache.CurveFilter = DelegateCache.Instance.IsLine))
                .Cast<Line>()
                .Where(context.IsLineAligned)
                .Where(context.IsDirectionMatch)
                .FirstOrDefault();
        }

        /// <summary>
        /// Among the points close in plan to direction, the one with the largest Catalog2 value of
        /// its transformed position wins. For example, values 4.0 and 7.5 select the 7.5 point.
        /// </summary>
        private static Point FindMatchingPoint(this ElementGeometry geometry, XYZ direction)
        {
            PointDirectionContext context = new PointDirectionContext
            {
                Direction = direction,
                Geometry = geometry
            };
            return SelfHolder0483.Invoke(context.Geometry)
                .Where(DelegateCache.PointOnlyFilter ?? (DelegateCache.PointOnlyFilter = DelegateCache.Instance.IsPoint))
                .Cast<Point>()
                .Where(context.IsPointAligned)
                .OrderByDescending<Point, double>(context.GetPointOffset)
                .FirstOrDefault();
        }

        /// <summary>
        /// Uses the same line-then-point order as FindNearestReference. When neither is found it
        /// transforms PointRegistry.NoPoint instead of returning null.
        /// </summary>
        public static XYZ FindNearestPosition(this ElementGeometry geometry, XYZ direction)
        {
            Line line = geometry.FindMatchingLine(direction);
            if (!LengthComparer.Call(line, GeometryObjectHolder.Instance))
            {
                Point point = geometry.FindMatchingPoint(direction);
                XYZ position;
                if (point == null)
                {
                    position = PointRegistry.NoPoint;
                }
                else
                {
                    position = StaticHolder583.Call(point);
                }
                return geometry.TransformPoint(position);
            }
            else
            {
                return geometry.TransformPoint(Holder87.Invoke(line));
            }
        }

        /// <summary>
        /// Each point becomes a ConnectorMatch through geometry.CreateMatch. Matches close in plan
        /// to direction are sorted by GetPointDistance, and the first is returned.
        /// </summary>
        public static ConnectorMatch SelectExtremePoint(this ElementGeometry geometry, XYZ direction)
        {
            DirectionAlignmentContext context = new DirectionAlignmentContext
            {
                Direction = direction
            };
            GeometryElement elementGeometry = SelfHolder0483.Invoke(geometry);
            IEnumerable<ConnectorMatch> linePoint = elementGeometry
                .Where(DelegateCache.PointFilter ?? (DelegateCache.PointFilter = DelegateCache.Instance.IsPoint))
                .Cast<Point>()
                .Select<Point, ConnectorMatch>(geometry.CreateMatch)
                .Where(context.IsDirectionAligned);
            return SequenceIterators.FirstItem<ConnectorMatch>(
                SequenceIterators.SortBy<ConnectorMatch, double>(linePoint,
                    DelegateCache.PointDistanceSelector ?? (DelegateCache.PointDistanceSelector = DelegateCache.Instance.GetPointDistance)));
        }

        /// <summary>
        /// Builds UVs from X and Y only, so Z is ignored: (1,2,5) and (1,2,9) give the same UV. The
        /// result of SingletonHolder0515 must be strictly below the stored threshold.
        /// </summary>
        private static bool IsCloseInPlan(this XYZ first, XYZ second)
        {
            return SingletonHolder0515.Call(UvBuilder.Call(CoordinateX.Invoke(first), InstanceHolder10414.Invoke(first)),
                UvBuilder.Call(CoordinateX.Invoke(second), InstanceHolder10414.Invoke(second))) < ResourceData.ReadDouble(58852);
        }

        /// <summary>
        /// Marks for deletion every dimension hosted on the part that has a reference to this part
        /// and to a family instance whose type name is in typeNames.
        /// </summary>
        public static void RemoveStaleDimensions(this FabricationPart part, HashSet<string> typeNames)
        {
            FabricationDimensionContext context = new FabricationDimensionContext
            {
                Part = part
            };
            // The context's Document must be set before the lazy query runs, because GetDimension
            // and DeleteDimension both read it.
            context.Document = SingletonHolder0246.Invoke(context.Part);

            List<ElementId> ElementIDsToDelete = SelfInstanceHolder045.Call();
            // The SelectMany result selector sets currentDimension as each reference is yielded.
            // Inside the loop it therefore names the dimension that owns the current reference.
            // This only holds while the query stays lazy, so materialising the query first would
            // leave it pointing at the last dimension.
            Dimension currentDimension = null;
            IEnumerable<Dimension> dims =
                ((IEnumerable<ElementId>)Codec.Invoke(context.Part, InstanceHolder1116.Call(TypeResolver.Call(DimensionHandle.GetTypeHandle()))))
                    .Select<ElementId, Dimension>(context.GetDimension);

            IEnumerator<Reference> dimRefs = SingletonHolder124.Invoke(dims
                .Where(DelegateCache.DimensionFilter ?? (DelegateCache.DimensionFilter = DelegateCache.Instance.IsDimensionOfInterest))
                .SelectMany(DelegateCache.DimensionReferenceSelector ?? (DelegateCache.DimensionReferenceSelector = DelegateCache.Instance.GetDimensionReferences),
                    (dimension, dimRef) => { currentDimension = dimension; return dimRef; })
                .Where(context.IsReferenceOfPart));

            try
            {
                while (ViewFilter.Invoke(dimRefs))
                {
                    Reference reference = ReferenceCursor.Invoke(dimRefs);
                    // Skip elements already marked for deletion
                    if (!InstanceHolder06112.Invoke(ElementIDsToDelete, currentDimension.Id))
                    {
                        FamilyInstance familyInstance =
                            FamilyInstanceCaster2.AsFamilyInstance(Holder0532.Invoke(context.Document, HolderBramble.Invoke(reference)));

                        // References whose element is not a family instance are skipped.
                        if (familyInstance != null
                            && InstanceHolder0398.Invoke(typeNames, SingletonHolder046.Invoke(ElementTypeLookup.Invoke(ElementTypeIdLookup.Invoke(familyInstance)))))
                        {
                            SlotHolder114.Invoke(ElementIDsToDelete, currentDimension.Id);
                        }
                    }
                }
            }
            finally
            {
                if (dimRefs != null)
                {
                    InstanceHolder0177.Invoke(dimRefs);
                }
            }

            // Deletion waits until enumeration has finished and the enumerator is released, so the
            // document is not changed while the query reads it.
            InstanceHolder01612.Invoke(ElementIDsToDelete, new Action<ElementId>(context.DeleteDimension));
        }

        internal sealed partial class DelegateCache
        {
            /// <summary>
            /// These fields are null until their first use in the methods above assign them.
            /// </summary>
            public static Func<GeometryObject, bool> SolidOnlyFilter;
            public static Func<Solid, IEnumerable<Face>> SolidFaceSelector;
            public static Func<Face, bool> PlanarFaceFilter;
            public static Func<PlanarFace, bool> HorizontalFaceFilter;
            public static Func<PlanarFace, bool> VerticalFaceFilter;
            public static Func<GeometryObject, bool> LineOnlyFilter;
            public static Func<GeometryObject, bool> CurveFilter;
            public static Func<GeometryObject, bool> PointOnlyFilter;
            public static Func<GeometryObject, bool> PointFilter;
            public static Func<ConnectorMatch, double> PointDistanceSelector;
            public static Func<Dimension, bool> DimensionFilter;
            public static Func<Dimension, IEnumerable<Reference>> DimensionReferenceSelector;
            /// <summary>
            /// The single shared target of every cached delegate. Its methods keep no state.
            /// </summary>
            public static readonly DelegateCache Instance = new DelegateCache();

            internal IEnumerable<Face> GetSolidFaces(Solid solid)
            {
                return SingletonHolder065.Invoke(solid).Cast<Face>();
            }

            internal bool IsHorizontalFace(PlanarFace face)
            {
                double? tolerance = null;
                // Tolerance starts as null and is passed by reference to ResetNullableDouble
                // before the comparison uses it.
                NullableDoubleResetter.ResetNullableDouble(ref tolerance);
                return NumericExtensions.IsAlmostEqual(CoordinateX.Invoke(NetworkProbe.Invoke(face)), ResourceData.ReadDouble(110068), tolerance);
            }

            internal bool IsVerticalFace(PlanarFace face)
            {
                double? tolerance = null;
                NullableDoubleResetter.ResetNullableDouble(ref tolerance);
                return NumericExtensions.IsAlmostEqual(InstanceHolder10414.Invoke(NetworkProbe.Invoke(face)), ResourceData.ReadDouble(110076), tolerance);
            }

            /// <summary>
            /// The sort key for SelectExtremePoint is the Catalog2 value of the match's point.
            /// </summary>
            internal double GetPointDistance(ConnectorMatch match)
            {
                return Catalog2.Invoke(SingletonHolder0739.Invoke(match));
            }

            internal IEnumerable<Reference> GetDimensionReferences(Dimension dimension)
            {
                return InstanceHolder03412.Invoke(dimension).Cast<Reference>();
            }
        }

        /// <summary>
        /// Carries the host geometry and the target offset into the sort key used by
        /// DimensionFaceAtOffset.
        /// </summary>
        private sealed class PlaneOffsetContext
        {
            public ElementGeometry Host;
            public double Offset;

            internal double GetOffsetDistance(PlanarFace face)
            {
                // The face point is transformed by the host before the coordinate is read, so the
                // offset is measured in transformed coordinates.
                return Holder66.Call(Catalog2.Invoke(Host.TransformPoint(SingletonHolder07311.Invoke(face))) - Offset);
            }
        }

        /// <summary>
        /// Holds the geometry, whose transforms map lines into plan, and the plan position to
        /// compare them against.
        /// </summary>
        private sealed class LineDirectionContext
        {
            public ElementGeometry Geometry;
            public XYZ Direction;

            internal bool IsLineAligned(Line line)
            {
                return RevitExtensions2.IsParallelWithin(InstanceHolder05510.Invoke(line), Geometry.TransformVector(SingletonHolder0423.Call()), ResourceData.ReadDouble(110084));
            }

            internal bool IsDirectionMatch(Line line)
            {
                return GeometryDimensionHelpers.IsCloseInPlan(Direction, Geometry.TransformPoint(Holder87.Invoke(line)));
            }
        }

        /// <summary>
        /// Shares the plan position and the transforming geometry between the point filter and the
        /// ordering key.
        /// </summary>
        private sealed class PointDirectionContext
        {
            public XYZ Direction;
            public ElementGeometry Geometry;

            internal bool IsPointAligned(Point point)
            {
                return GeometryDimensionHelpers.IsCloseInPlan(Direction, Geometry.TransformPoint(StaticHolder583.Invoke(point)));
            }

            internal double GetPointOffset(Point point)
            {
                return Catalog2.Invoke(Geometry.TransformPoint(StaticHolder583.Invoke(point)));
            }
        }

        /// <summary>
        /// Holds only the plan position. The matches already carry their point.
        /// </summary>
        private sealed class DirectionAlignmentContext
        {
            public XYZ Direction;

            internal bool IsDirectionAligned(ConnectorMatch match)
            {
                return GeometryDimensionHelpers.IsCloseInPlan(Direction, SingletonHolder0739.Invoke(match));
            }
        }

        /// <summary>
        /// Shared by the query and deletion steps of RemoveStaleDimensions. Part is set at
        /// construction and Document right after it.
        /// </summary>
        private sealed class FabricationDimensionContext
        {
            public Document Document;
            public FabricationPart Part;

            internal Dimension GetDimension(ElementId elementId)
            {
                return DimensionCaster.AsDimension(Holder0532.Invoke(Document, elementId));
            }

            internal bool IsReferenceOfPart(Reference reference)
            {
                return StaticHolder032.Call(HolderBramble.Invoke(reference), SingletonHolder1314.Invoke(Part));
            }

            internal void DeleteDimension(ElementId elementId)
            {
                // Removes one collected dimension id through Monitor with the stored document.
                Monitor.Invoke(Document, elementId);
            }
        }
    }
}
