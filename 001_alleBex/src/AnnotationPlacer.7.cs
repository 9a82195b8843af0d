/*
 * Nested helper classes for AnnotationPlacer that hold a few captured values in public fields.
 * Their instance methods serve as predicates, selectors or projections in LINQ queries, so a
 * caller fills the fields before passing a method along. DelegateCache creates a delegate the
 * first time it is needed, stores it in a field and reuses it afterwards. TagPlacer.PlaceTag is
 * the main path: it locks the view orientation and creates a tag. It may then switch the tag to
 * another type chosen by index through TagIndexFilter and the cached selectors, and finally
 * applies placement and leader settings from its PlacementResult.
 */
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Mechanical.Revit.Annotation;

namespace alleBex
{
    internal sealed partial class AnnotationPlacer
    {
        internal sealed partial class DelegateCache
        {
            internal XYZ PointToXYZ(Point point)
            {
                return StaticHolder583.Invoke(point);
            }

            /// <summary>
            /// Converts every edge in the array through EdgeToCurve. The converter delegate is
            /// created on first use and stored in EdgeCurveConverter, so later calls skip that
            /// allocation. An empty array gives an empty result.
            /// </summary>
            internal Curve[] EdgeArrayToCurves2(EdgeArray edges)
            {
                return edges.Cast<Edge>()
                    .Select(EdgeCurveConverter ?? (EdgeCurveConverter = Instance.EdgeToCurve))
                    .ToArray();
            }

            internal Curve EdgeToCurve(Edge edge)
            {
                return Granite.Invoke(edge);
            }

            /// <summary>
            /// Adds up the value CurveLength2 returns for each curve, caching that delegate in
            /// CurveLength the same way. An empty array sums to zero, and a null array makes Sum
            /// throw.
            /// </summary>
            internal double SumCurveLengths(Curve[] curves)
            {
                return curves.Sum(CurveLength ?? (CurveLength = Instance.CurveLength2));
            }

            internal double CurveLength2(Curve curve)
            {
                return InstanceHolder09911.Invoke(curve);
            }
        }

        /// <summary>
        /// Captures the placer, a fabrication part and its configuration so its methods can be
        /// passed as filters over specifications and family symbols. Part may be null, which
        /// IsValidForPart handles separately.
        /// </summary>
        private sealed class FabricationPartContext
        {
            public AnnotationPlacer Utilities;
            public FabricationPart Part;
            public FabricationConfiguration Configuration;

            internal bool MatchesSpecification(AnnotationSpecificationData spec)
            {
                return SpecificationKey.Invoke(spec) == InstanceHolder0174.Call(Utilities);
            }

            /// <summary>
            /// Has three outcomes. When the specification's Fen value is empty, or when it is set
            /// but Part is null, the answer is a fixed flag read from ResourceData. Only when both
            /// are present is the value tested as an ordinal prefix of the string built from the
            /// configuration and the part.
            /// </summary>
            internal bool IsValidForPart(AnnotationSpecificationData spec)
            {
                if (!StringExtensions.IsNullOrEmpty(Fen.Invoke(spec)))
                {
                    if (Part != null)
                    {
                        return StringExtensions.StartsWithOrdinal(Fen.Invoke(spec), Host111.Invoke(Configuration, SingletonHolder862.Invoke(Part)));
                    }
                    return ResourceData.ReadInt32(110536) != 0;
                }
                return ResourceData.ReadInt32(110540) != 0;
            }

            internal bool MatchesFamilySymbol(FamilySymbol symbol)
            {
                return SingletonHolder0136.Call(SingletonHolder046.Invoke(symbol), SingletonHolder0088.Invoke(InstanceHolder1326.Call(Utilities)));
            }

            /// <summary>
            /// Writes the value and shows a warning when InstanceHolder265 is true for the placer,
            /// or when InstanceHolder0398 returns false for this value; otherwise it does nothing.
            /// </summary>
            internal void EnsureParameterValue(string value)
            {
                if (InstanceHolder265.Call(Utilities) || !InstanceHolder0398.Invoke(SingletonHolder0884.Call(Utilities), value))
                {
                    Calendar2.Invoke(SingletonHolder0884.Call(Utilities), value);
                    Dialogs.ShowWarning(value, StringHolder.Text);
                }
            }
        }

        private sealed class CategoryFilter
        {
            public BuiltInCategory Category;

            internal bool MatchesCategory(AnnotationSpecificationData spec)
            {
                return Holder1013.Invoke(spec) == Category;
            }
        }

        private sealed class TagTypeFilter
        {
            public IndependentTag Tag;

            internal bool TagMatchesSymbol(FamilySymbol symbol)
            {
                return SingletonHolder04311.Call(SingletonHolder1314.Invoke(symbol), InstanceHolder913.Invoke(Tag));
            }
        }

        /// <summary>
        /// Carries the placer and the PlacementResult whose values PlaceTag reads both when it
        /// creates the tag and afterwards.
        /// </summary>
        private sealed class TagPlacer
        {
            public AnnotationPlacer Utilities;
            public PlacementResult Placement;

            internal void PlaceTag()
            {
                // Created up front so its Tag field can be filled once the tag exists and then
                // read by HasLowerIndex inside the candidate query.
                TagIndexFilter indexFilter = new TagIndexFilter();
                string error;
                // If locking the view orientation fails, the error text from the out parameter
                // becomes the thrown exception and no tag is created.
                if (!RevitExtensions2.TryLockViewOrientation(DocumentAccess.Call(Utilities), out error))
                {
                    throw StaticHolder08.Call(error);
                }

                // Falls back to the last symbol of the HolderGorse sequence when Sentence gives
                // null. An empty sequence makes Last throw.
                FamilySymbol tagSymbol = Sentence.Call(Utilities) ?? HolderGorse.Call(Utilities).Last();
                ElementId typeId = SingletonHolder1314.Invoke(tagSymbol);
                StaticHolder91.Call().LogInfo(SingletonHolder055.Call(Utilities.CannotTagMessage, StringResource.ReadString(382319), SingletonHolder046.Invoke(tagSymbol)));

                Reference reference = StaticHolder1025.Call(InstanceHolder12014.Call(Utilities));
                indexFilter.Tag = Holder0693.Call(
                    SingletonHolder75.Call(Utilities),
                    typeId,
                    SingletonHolder1314.Invoke(DocumentAccess.Call(Utilities)),
                    reference,
                    LeaderFlag.Invoke(InstanceHolder1326.Call(Utilities)),
                    (TagOrientation)ResourceData.ReadInt32(110544),
                    InstanceHolder089.Invoke(Placement));

                // The replacement search runs when Sentence gave no symbol or when the trimmed
                // string is not empty. Otherwise the created tag keeps typeId.
                if (Sentence.Call(Utilities) == null || !StringExtensions.IsNullOrEmpty(StringExtensions.TrimEnd(SingletonHolder0088.Invoke(InstanceHolder1326.Call(Utilities)))))
                {
                    // Pairs each symbol with an index, keeps the pairs that pass HasLowerIndex
                    // against the new tag, orders them by ascending index and takes the first.
                    // candidate is null when no pair passes.
                    FamilySymbol candidate = HolderGorse.Call(Utilities)
                        .Select(DelegateCache.PairSymbolWithIndex ?? (DelegateCache.PairSymbolWithIndex = DelegateCache.Instance.CreateSymbolIndexPair))
                        .Where(indexFilter.HasLowerIndex)
                        .OrderBy(DelegateCache.SelectIndex ?? (DelegateCache.SelectIndex = DelegateCache.Instance.GetSymbolIndex))
                        .Select(DelegateCache.SelectSymbol ?? (DelegateCache.SelectSymbol = DelegateCache.Instance.GetSymbol))
                        .FirstOrDefault();

                    if (candidate != null)
                    {
                        if (RevitExtensions2.IsValid(SingletonHolder1314.Call(candidate)))
                        {
                            // The type is changed only when StaticHolder032 reports true for the
                            // candidate's id and the current typeId, and the change is logged
                            // before it is applied.
                            if (StaticHolder032.Call(SingletonHolder1314.Invoke(candidate), typeId))
                            {
                                StaticHolder91.Call().LogInfo(Canyon3.Call(StringResource.ReadString(382342), SingletonHolder046.Invoke(candidate)));
                                Holder642.Invoke(indexFilter.Tag, SingletonHolder1314.Invoke(candidate));
                            }
                        }
                    }
                }

                // Applied to every created tag. The leader end condition and the second Placement
                // value are set only when the leader flag is on, which matches the flag passed at
                // creation.
                Latch.Invoke(indexFilter.Tag, HollowHarbor.Invoke(Placement));
                if (LeaderFlag.Invoke(InstanceHolder1326.Call(Utilities)))
                {
                    Beacon3.Invoke(indexFilter.Tag, (LeaderEndCondition)ResourceData.ReadInt32(110548));
                    Holder065.Invoke(indexFilter.Tag, InstanceHolder089.Invoke(Placement));
                }
            }
        }

        private sealed class TagIndexFilter
        {
            public IndependentTag Tag;

            /// <summary>
            /// Keeps the entry when the test "index below the tag's value", expressed as 1 or 0,
            /// equals a flag read from ResourceData. For example, with a tag value of 3, an entry
            /// of index 2 gives 1 and passes only if the flag reads 1.
            /// </summary>
            internal bool HasLowerIndex((FamilySymbol, int) entry)
            {
                return (entry.Item2 < Slot023.Invoke(Holder1028.Invoke(Tag)) ? 1 : 0) == ResourceData.ReadInt32(110552);
            }
        }

        private sealed class ConnectorPair
        {
            public Connector FirstConnector;
            public Connector SecondConnector;

            /// <summary>
            /// Builds an int array sized from ResourceData and stores both connectors' ids at two
            /// slots also read from ResourceData. It then checks whether the given connector's id
            /// is among them, as 1 or 0, against another stored flag.
            /// </summary>
            internal bool ContainsConnectorPair(Connector connector)
            {
                int connectorId = StaticHolder1144.Invoke(connector);
                int[] pairIds = IntArrayFactory.CreateArray(ResourceData.ReadInt32(110556));
                pairIds[ResourceData.ReadInt32(110560)] = StaticHolder1144.Invoke(FirstConnector);
                pairIds[ResourceData.ReadInt32(110564)] = StaticHolder1144.Invoke(SecondConnector);
                return (EnumerableExtensions.IsOneOf(connectorId, pairIds) ? 1 : 0) == ResourceData.ReadInt32(110568);
            }
        }

        private sealed class LineProjector
        {
            public Line Axis;
            public XYZ Origin;

            /// <summary>
            /// True when the value Holder494 computes for the axis and the converted point is below
            /// a threshold read from ResourceData.
            /// </summary>
            internal bool IsNearAxis(Point point)
            {
                return Holder494.Invoke(Axis, StaticHolder583.Invoke(point)) < ResourceData.ReadDouble(110572);
            }

            internal (Point, double) PointWithDistance(Point point)
            {
                return (point, InstanceHolder10214.Invoke(StaticHolder583.Invoke(point), Origin));
            }

            /// <summary>
            /// Returns null rather than an empty array when the call leaves results unset, so
            /// callers must test for null before iterating.
            /// </summary>
            internal IntersectionResult[] IntersectWithAxis(Curve curve)
            {
                IntersectionResultArray results = null;
                StaticHolder129.Invoke(curve, Axis, ref results);
                if (results == null)
                {
                    return null;
                }
                return results.Cast<IntersectionResult>().ToArray();
            }

            internal double DistanceAlongAxis(XYZ point)
            {
                return InstanceHolder10214.Invoke(point, Origin);
            }

            internal double ResultDistanceAlongAxis(IntersectionResult result)
            {
                return InstanceHolder10214.Invoke(StaticHolder182.Invoke(result), Origin);
            }
        }

        /// <summary>
        /// Holds an offset vector and two scalar offsets. MoveAlongFirst and MoveAlongSecond differ
        /// only in which scalar they pass with the direction before the distance is applied.
        /// </summary>
        private sealed class PlacementState
        {
            public XYZ Offset;
            public double FirstOffset;
            public double SecondOffset;

            internal double DotWithOffset(XYZ point)
            {
                return HolderWhiskeyFour.Invoke(point, Offset);
            }

            internal XYZ MoveAlongFirst(XYZ direction, double distance)
            {
                return SingletonHolder0877.Call(SingletonHolder0877.Call(direction, FirstOffset), distance);
            }

            internal XYZ MoveAlongSecond(XYZ direction, double distance)
            {
                return SingletonHolder0877.Call(SingletonHolder0877.Call(direction, SecondOffset), distance);
            }
        }

        private sealed class PointDistanceSelector
        {
            public XYZ Direction;

            /// <summary>
            /// Pairs each point with the value HolderWhiskeyFour returns for it and Direction, so a
            /// query can sort or pick by that value while keeping the point.
            /// </summary>
            internal LocationDirection<XYZ, double> PointAndProjection(XYZ point)
            {
                return new LocationDirection<XYZ, double>(point, HolderWhiskeyFour.Invoke(point, Direction));
            }
        }

        private sealed partial class ConnectorLocation
        {
            public Connector PortConnector;
            public XYZ Location;
        }
    }
}
