/*
 * Provides geometry and connectivity helpers for building branch routes in a Revit model. They
 * measure how far points sit from a line, decide whether two routes may be joined, test whether
 * two lines touch at an endpoint, fit one line through a set of insulated segments, and resolve
 * owners and connectors for elements. Most lookups go through ResolveWithCache with a selector
 * from DelegateCache.Singleton and a default fallback. The join test and the point-on-line test
 * both use the builder's UnitScale as their tolerance.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal sealed partial class BranchRouteBuilder
    {
        /// <summary>
        /// Both offsets are taken against the same reference built from a point of ca, so m and mp
        /// are compared in one frame; the first tuple item belongs to m and the second to mp.
        /// </summary>
        private static ValueTuple<double, double> MeasureOffsets(Autodesk.Revit.DB.Line cable, Autodesk.Revit.DB.Line ca, XYZ m, XYZ mp)
        {
            var p = HolderAX.Invoke(ca, ResourceData.ReadInt32(35188));
            var v = Vectors.Call(p, m);
            var vm = Vectors.Call(p, mp);
            var op = StaticHolder182.Invoke(SingletonHolder0749.Invoke(cable, p));
            var ugu = Holder66.Call(SingletonHolder042.Invoke(SingletonHolder0749.Invoke(v, op)));
            var mugum = Holder66.Call(SingletonHolder042.Invoke(SingletonHolder0749.Invoke(vm, op)));

            return (ugu, mugum);
        }
        private bool CanConnectElements(BranchRoute cable, BranchRoute ca)
        {
            var models = new ElementPairMatcher
            {
                First = ca,
                Second = cable,
            };

            // When the two routes' directions are not parallel within the stored tolerance, the
            // method returns a stored flag at once and never looks at connectors.
            if (!RevitExtensions2.IsParallelWithin(InstanceHolder05510.Invoke(Holder0165.Invoke(models.Second))
                , InstanceHolder05510.Invoke(Holder0165.Invoke(models.First))
                , ResourceData.ReadDouble(35192)))
            {
                return ResourceData.ReadInt32(35200) != 0;
            }

            // Each side is checked for any element that the matcher pairs with the other route;
            // the early return below happens only when neither side has such an element.
            var cable_IsOrientable = SingletonHolder051.Invoke(models.Second).Any(models.MatchesFirst);
            var mechanical_IsOrientable = SingletonHolder051.Invoke(models.First).Any(models.MatchesSecond);

            if (!cable_IsOrientable && !mechanical_IsOrientable)
            {
                return ResourceData.ReadInt32(35204) != 0;
            }

            // When the chart settings equal the reference value, the answer comes from the
            // builder's pair test, or from a stored flag if no test is set; the offset comparison
            // below is skipped.
            if (SettingValueEqualityChecker.AreSettingValuesEqual(ChartLegendBuilder.Call(this), ReferenceHolder3.Reference))
            {
                var Cv = InstanceHolder02310.Call(this);
                if (Cv == null)
                {
                    return ResourceData.ReadInt32(35208) != 0;
                }

                return InstanceHolder08410.Invoke(Cv, models.Second, models.First, ResourceData.ReadInt32(35212) != 0);
            }

            var cable_first = SingletonHolder051.Invoke(models.Second).First();
            var mechanical_first = SingletonHolder051.Invoke(models.First).First();

            // Offsets are measured from the first element of each route only; First throws on a
            // route with no elements.
            var (cable_z, mechanical_z) = ComputeOffsets(cable_first, mechanical_first);

            // state is 0 only when both offsets plus UnitScale stay within their limits, 1 when
            // only the second exceeds its limit, and a stored value when the first exceeds its
            // limit; isVert then compares state with another stored value.
            var state = cable_z + UnitScale <= Holder1073.Invoke(ChartLegendBuilder.Call(this))
                       ? (mechanical_z + UnitScale <= BorderPainter.Invoke(ChartLegendBuilder.Call(this)) ? 0 : 1)
                       : ResourceData.ReadInt32(35220);
            var isVert = state == ResourceData.ReadInt32(35216);

            // When no pair test is configured, a new RunPairTest built on SelectFlag serves as the
            // fallback, so the call never receives null.
            return InstanceHolder08410.Invoke(InstanceHolder02310.Call(this)
                                                       ?? new RunPairTest(
                                                           DelegateCache.Singleton.SelectFlag),
                                                       models.Second,
                                                       models.First,
                                                       isVert);
        }

        /// <summary>
        /// Two endpoints of c2 and then two of c1 are checked in turn against the other line, and
        /// the checks stop at the first hit; the result depends only on whether an endpoint lies on
        /// the other line, not on where the interiors cross.
        /// </summary>
        public static bool SegmentsIntersect(Autodesk.Revit.DB.Line c1, Autodesk.Revit.DB.Line c2)
        {
            var x1 = HolderAX.Invoke(c2, ResourceData.ReadInt32(35224));
            if (!IsPointOnLine(c1, x1))
            {
                var x2 = HolderAX.Invoke(c2, ResourceData.ReadInt32(35228));
                if (!IsPointOnLine(c1, x2))
                {
                    var y1 = HolderAX.Invoke(c1, ResourceData.ReadInt32(35232));
                    if (!IsPointOnLine(c2, y1))
                    {
                        var y2 = HolderAX.Invoke(c1, ResourceData.ReadInt32(35236));
                        return IsPointOnLine(c2, y2);
                    }
                }
            }
            return ResourceData.ReadInt32(35240) != 0;
        }
        public static bool IsPointOnLine(Autodesk.Revit.DB.Line line, XYZ p)
        {
            return RevitExtensions2.ContainsPoint(line, p, UnitScale);
        }
        /// <summary>
        /// The iterator is returned without being run, so groups are built only as the caller
        /// enumerates them, using this builder and el as the root.
        /// </summary>
        private IEnumerable<Element[]> EnumerateElementGroups(Element el)
        {
            return new ElementArrayIterator(ResourceData.ReadInt32(35244))
            {
                Owner = this,
                Root = el
            };
        }
        /// <summary>
        /// Registers func and returns the same builder, so several filters can be chained in one
        /// expression.
        /// </summary>
        public BranchRouteBuilder WithFilter(
            Func<Element[], Element, bool> func)
        {
            Host105.Call(this, func);
            return this;
        }

        /// <summary>
        /// objects must not be empty, because the first segment supplies the reference line and
        /// First throws on an empty sequence.
        /// </summary>
        private Autodesk.Revit.DB.Line BuildConnectingLine(IEnumerable<InsulatedSegment> objects)
        {
            var calc = new LineDistanceCalculator();
            var models = new
            {
                Lines = objects.ToArray()
            };

            var points = models.Lines.Select(DelegateCache.Singleton.GetInsulationGeometry).SelectMany(DelegateCache.Singleton.GetPointsOfSegment).ToArray();

            var o = models.Lines.First();
            var u = SegmentLineHolder.Invoke(ServiceHolder162.Invoke(o));
            var pp = ResolveWithCache<CachedValueType>(StaticHolder128.Invoke(o),
                    DelegateCache.Singleton.SelectCachedValue4, default);

            // This reverses u when it is parallel to the cached direction but not within the
            // stored angle, which turns an opposite direction around to match.
            if (RevitExtensions2.IsParallelWithin(ServiceHolder822.Invoke(pp), InstanceHolder05510.Invoke(u), ResourceData.ReadDouble(35248)))
            {
                if (!RevitExtensions2.AngleWithin(ServiceHolder822.Invoke(pp), InstanceHolder05510.Invoke(u), ResourceData.ReadDouble(35256)))
                {
                    u = LineCaster2.CastToLine(ReverseHolder.Invoke(u));
                }
            }

            // Unlike the check above, this reverses u when it is within the stored angle of the
            // second cached direction, so u ends up pointing away from that direction.
            if (RevitExtensions2.IsParallelWithin(InstanceHolder0557.Invoke(pp), InstanceHolder05510.Invoke(u), ResourceData.ReadDouble(35264)))
            {
                if (RevitExtensions2.AngleWithin(InstanceHolder0557.Invoke(pp), InstanceHolder05510.Invoke(u), ResourceData.ReadDouble(35272)))
                {
                    u = LineCaster2.CastToLine(ReverseHolder.Invoke(u));
                }
            }

            var p = InstanceHolder05510.Invoke(u);

            // Every insulation point is projected onto a plane built from u's direction, and the
            // axis used for distances comes from that projection and the direction.
            var f = RevitExtensions2.ProjectPointsOntoPlane(points, p);

            calc.Axis = Vectors.Call(f, p);

            // The two values from MinMax over the projected distances bound the sub-line, so the
            // result covers the extent of every collected point along the axis.
            var (start, end) = EnumerableExtensions.MinMax(points.Select(calc.ProjectDistance));

            return RevitExtensions2.GetSubLine(calc.Axis, start, end);
        }
        public RouteTrace FindPrimaryItem(Element c)
        {
            return ResolveWithCache<RouteTrace>(c,
                    DelegateCache.Singleton.ToOwnerSet
                    , default);
        }
        public BranchRoute FindRelatedElement(Element c)
        {
            return ResolveWithCache<BranchRoute>(c,
                    DelegateCache.Singleton.SelectConnectorOfNode, default);
        }
        public ValueTuple<Element, Element> GetConnectedElementPair(BranchRoute p)
        {
            // Each end connector is resolved to the element attached to it, giving the neighbours
            // at the route's start and end.
            var (s, e) = GetEndConnectors(p);

            return new ValueTuple<Element, Element>(RevitExtensions2.GetConnectedElement(s), RevitExtensions2.GetConnectedElement(e));

        }
        public ValueTuple<Connector, Connector> GetEndConnectors(BranchRoute p)
        {
            // The start connector comes from the route's first element and the end connector from
            // its last; an empty route throws in First.
            var ce = ResolveWithCache<CachedValueType>(StaticHolder128.Invoke(SingletonHolder051.Invoke(p).First()),
                    DelegateCache.Singleton.SelectCachedValue5, default);
            var cs = ResolveWithCache<CachedValueType>(StaticHolder128.Invoke(SingletonHolder051.Invoke(p).Last()),
                    DelegateCache.Singleton.SelectCachedValue6, default);
            return new ValueTuple<Connector, Connector>(InstanceHolder0748.Invoke(ce), SingletonHolder1148.Invoke(cs));
        }
        public Connector FindFirstConnector(Element c)
        {
            var cs = ResolveWithCache<CachedValueType>(c,
                DelegateCache.Singleton.SelectCachedValue7, default);
            // Returns null when the cache gives no value for c, instead of calling the accessor on
            // null.
            return cs == null ? null
            : SingletonHolder1148.Call(cs);
        }
        public Connector FindSecondaryConnector(Element c)
        {
            var ce = ResolveWithCache<CachedValueType>(c,
                DelegateCache.Singleton.SelectCachedValue8, default);
            return ce == null ? null
                : InstanceHolder0748.Call(ce);
        }
    }
}
