/*
 * Works out where a tag and its second point go for a Revit element. ComputePlacement uses the
 * element's bounding box when the bounds provider returns one: it projects the box corners into
 * UV, takes the extreme U and V values, builds a rectangle from them and maps its corners back to
 * model points. Otherwise it takes a single reference point from a fabrication part, a location
 * point or a location curve, and passes that point as all four corners. BuildPlacement turns the
 * four corners into directions, side lengths and offsets, then picks the two result points by the
 * configured PlacementPositions value. GetLongestLoopCurves sorts edge loops by the
 * SumCurveLengths key, largest first, and returns the curves of the first one.
 */
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Mechanical.Revit.Annotation;

namespace alleBex {
    internal sealed partial class AnnotationPlacer {
        /// <summary>
        /// Computes the placement of a tag for the given element, from its bounding box or, failing that, from its location.
        /// </summary>
        /// <param name="element">The element to place the tag for.</param>
        /// <returns>The computed placement, or null when no reference point is found.</returns>
        private PlacementResult ComputePlacement(Element element) {
            // The bounds provider is given the element and the document from DocumentAccess; a
            // null box sends the method to the location-based fallback further down.
            BoundingBoxXYZ boundingBoxXYZ = ElementBoundsProvider.Invoke(element, DocumentAccess.Call(this));

            if (boundingBoxXYZ is not null) {
                // Projecting every box corner through ProjectToUv lets the extremes be measured in
                // the UV plane rather than in model XYZ, so the rectangle built below encloses the
                // box as seen in that plane.
                var uvPoints = RevitExtensions2.GetBoundingBoxCorners(boundingBoxXYZ).Select(ProjectToUv).ToArray();

                // MinMax returns the smallest and largest value; for projected U values 1, 4 and 2
                // it gives minU 1 and maxU 4.
                var (minU, maxU) = uvPoints.Select(uv => uv.U).MinMax();
                var (minV, maxV) = uvPoints.Select(uv => uv.V).MinMax();

                // The array size and the slot indices below are read from resource data. Which
                // corner ends up in which slot, and so as b1, b2, t1 or t2, depends on those
                // values.
                UV[] uvPoints2 = UvArrayFactory.CreateUvArray(ResourceData.ReadInt32(62728));
                // These four assignments pair the extremes as (minU, maxV), (maxU, maxV), (minU,
                // minV) and (maxU, minV), which are the four corners of the enclosing UV
                // rectangle.
                uvPoints2[ResourceData.ReadInt32(62732)] = UvBuilder.Call(minU, maxV);
                uvPoints2[ResourceData.ReadInt32(62736)] = UvBuilder.Call(maxU, maxV);
                uvPoints2[ResourceData.ReadInt32(62740)] = UvBuilder.Call(minU, minV);
                uvPoints2[ResourceData.ReadInt32(62744)] = UvBuilder.Call(maxU, minV);

                // UvToPoint maps each rectangle corner back to a model point, so BuildPlacement
                // works in XYZ.
                var xyzPoints = uvPoints2.Select(UvToPoint).ToArray();

                return BuildPlacement(
                    b1: xyzPoints[ResourceData.ReadInt32(62748)],
                    b2: xyzPoints[ResourceData.ReadInt32(62752)],
                    t1: xyzPoints[ResourceData.ReadInt32(62756)],
                    t2: xyzPoints[ResourceData.ReadInt32(62760)]
                );
            }

            // A fabrication part is checked before the general location, so its own point is used
            // even when the element also has a location.
            FabricationPart item = FabricationPartCaster2.TryCast(element);

            XYZ point1;

            if (item is not null)
                point1 = InstanceHolder152.Invoke(item);
            else {
                Location location = Queue2.Invoke(element);
                LocationPoint point = LocationPointCaster.TryCastToLocationPoint(location);
                LocationCurve curve;

                // A location point is preferred; the location curve is tried only when the point
                // cast fails.
                switch (point is null) {
                    case false:
                        point1 = SelfInstanceHolder1003.Invoke(point);
                        break;
                    default:
                        curve = LocationCurveCaster.TryCastToLocationCurve(location);
                        // With no curve the point is PointRegistry.NoPoint. Otherwise the point is
                        // taken on the curve, using a parameter and a boolean flag read from
                        // resource data.
                        point1 = curve is null
                            ? PointRegistry.NoPoint
                            : InstanceHolder10013.Invoke(InstanceHolder0396.Invoke(curve), ResourceData.ReadDouble(62764), ResourceData.ReadInt32(62772) != 0);
                        break;
                }

                // On the location path a null reference point ends the method with null, which
                // callers must handle as no placement.
                if (point1 is null)
                    return null;
            }

            // Passing one point four times makes all corner pairs coincide. Any direction
            // GetUnitVectorTo cannot give is then supplied by the document-based fallback on the
            // right of ??.
            return BuildPlacement(point1, point1, point1, point1);
        }

        /// <summary>
        /// Calculates the start and end points of the tag leader from four corner points.
        /// </summary>
        /// <param name="b1">The first corner point.</param>
        /// <param name="b2">The second corner point.</param>
        /// <param name="t1">The third corner point.</param>
        /// <param name="t2">The fourth corner point.</param>
        /// <returns>The placement holding the start and end points.</returns>
        private PlacementResult BuildPlacement(XYZ b1, XYZ b2, XYZ t1, XYZ t2) {
            // Both results start as NoPoint and stay that way if the position matches none of the
            // switch cases.
            XYZ item1 = PointRegistry.NoPoint;
            XYZ item2 = PointRegistry.NoPoint;
            // These are unit directions along the box sides: xyz from t1 to b1, xyz2 from t2 to
            // b2, xyz3 from b1 to b2 and xyz4 from t1 to t2. The first two fall back on one
            // document value and the last two on another.
            XYZ xyz = RevitExtensions2.GetUnitVectorTo(t1, b1) ?? SelfHolder003.Invoke(BoxMinFactory.Invoke(DocumentAccess.Call(this)));
            XYZ xyz2 = RevitExtensions2.GetUnitVectorTo(t2, b2) ?? SelfHolder003.Invoke(BoxMinFactory.Invoke(DocumentAccess.Call(this)));
            XYZ xyz3 = RevitExtensions2.GetUnitVectorTo(b1, b2) ?? SelfHolder003.Invoke(StaticHolder392.Invoke(DocumentAccess.Call(this)));
            XYZ xyz4 = RevitExtensions2.GetUnitVectorTo(t1, t2) ?? SelfHolder003.Invoke(StaticHolder392.Invoke(DocumentAccess.Call(this)));
            // d and d2 are the b1 to b2 and t1 to t2 side lengths; num and num4 are the t1 to b1
            // and t2 to b2 side lengths.
            double d = RevitExtensions2.SafeDistanceTo(b1, b2);
            double d2 = RevitExtensions2.SafeDistanceTo(t1, t2);
            double num = RevitExtensions2.SafeDistanceTo(t1, b1);
            double num4 = RevitExtensions2.SafeDistanceTo(t2, b2);
            // value and value2 are the side lengths scaled by a resource factor and passed through
            // HarborKeel with a second resource value. They are later used as offsets along the
            // sides.
            double value = HarborKeel.Call(d * ResourceData.ReadDouble(62776), ResourceData.ReadDouble(62784));
            double value2 = HarborKeel.Call(d2 * ResourceData.ReadDouble(62792), ResourceData.ReadDouble(62800));
            double rotation = ResourceData.ReadDouble(62808) * SelfHolder74.Call(this);
            double rotation2 = ResourceData.ReadDouble(62816) * SelfHolder74.Call(this);
            // num5 and num6 divide the t-to-b side lengths by resource constants; the center cases
            // use the midpoint of the two.
            double num5 = num / ResourceData.ReadDouble(62824);
            double num6 = num4 / ResourceData.ReadDouble(62832);
            XYZ direction = CombineVectors(xyz2, xyz);
            XYZ direction2 = CombineVectors(xyz3, xyz4);
            double middle = Midpoint(rotation, rotation2);
            double middle2 = Midpoint(num5, num6);
            XYZ exp = SingletonHolder0877.Call(direction, middle2);

            // No default case exists, so a position outside these nine keeps both results at
            // NoPoint.
            switch (Knoll4.Invoke(InstanceHolder1326.Call(this))) {
                // The three Middle cases differ only in how item1 is found; each then sets item2
                // the same way, by shifting item1 along direction2 and direction by per-instance
                // amounts.
                case PlacementPositions.MiddleRight:
                    item1 = InstanceHolder1104.Call(CombineVectors(t2, b2), SingletonHolder0877.Call(direction2, Midpoint(value, value2)));
                    item2 = SingletonHolder0319.Call(SingletonHolder0319.Call(item1, SingletonHolder0877.Call(direction2, SelfInstanceHolder75.Call(this))), SingletonHolder0877.Call(direction, SingletonHolder41.Call(this)));
                    break;
                case PlacementPositions.MiddleCenter:
                    item1 = SlotHolder1092.Call(SingletonHolder0319.Call(SingletonHolder0319.Call(HolderWhiskeyTwo.Call(), CombineVectors(t2, t1)), CombineVectors(b2, b1)), ResourceData.ReadDouble(62840));
                    item2 = SingletonHolder0319.Call(SingletonHolder0319.Call(item1, SingletonHolder0877.Call(direction2, SelfInstanceHolder75.Call(this))), SingletonHolder0877.Call(direction, SingletonHolder41.Call(this)));
                    break;
                case PlacementPositions.MiddleLeft:
                    item1 = SingletonHolder0319.Call(CombineVectors(t1, b1), SingletonHolder0877.Call(direction2, Midpoint(value, value2)));
                    item2 = SingletonHolder0319.Call(SingletonHolder0319.Call(item1, SingletonHolder0877.Call(direction2, SelfInstanceHolder75.Call(this))), SingletonHolder0877.Call(direction, SingletonHolder41.Call(this)));
                    break;
                case PlacementPositions.BelowRight:
                    // The Below cases start on the t1 to t2 side. Moving d2 minus value2 along
                    // xyz4 puts xyz5 value2 short of the t2 end, BelowLeft moves value2 from t1,
                    // and BelowCenter moves d2 divided by a resource constant.
                    XYZ xyz5 = SingletonHolder0319.Call(t1, SingletonHolder0877.Call(xyz4, d2 - value2));
                    item1 = SingletonHolder0319.Call(xyz5, SingletonHolder0877.Call(xyz2, num6));
                    item2 = SingletonHolder0319.Call(InstanceHolder1104.Call(xyz5, SingletonHolder0877.Call(xyz2, rotation2 - SingletonHolder41.Call(this))), SingletonHolder0877.Call(xyz4, SelfInstanceHolder75.Call(this)));
                    break;
                case PlacementPositions.BelowCenter:
                    XYZ xyz6 = SingletonHolder0319.Call(t1, SingletonHolder0877.Call(xyz4, d2 / ResourceData.ReadDouble(62848)));
                    item1 = SingletonHolder0319.Call(xyz6, exp);
                    item2 = SingletonHolder0319.Call(SingletonHolder0319.Call(xyz6, SingletonHolder0877.Call(direction, SingletonHolder41.Call(this) - middle)), SingletonHolder0877.Call(direction2, SelfInstanceHolder75.Call(this)));
                    break;
                case PlacementPositions.BelowLeft:
                    XYZ xyz7 = SingletonHolder0319.Call(t1, SingletonHolder0877.Call(xyz4, value2));
                    item1 = SingletonHolder0319.Call(xyz7, SingletonHolder0877.Call(xyz, num5));
                    item2 = SingletonHolder0319.Call(InstanceHolder1104.Call(xyz7, SingletonHolder0877.Call(xyz, rotation - SingletonHolder41.Call(this))), SingletonHolder0877.Call(xyz4, SelfInstanceHolder75.Call(this)));
                    break;
                case PlacementPositions.AboveRight:
                    // The Above cases mirror the Below cases on the b1 to b2 side, starting from
                    // b1 along xyz3 and offsetting by d, value or d divided by a constant.
                    XYZ xyz8 = SingletonHolder0319.Call(b1, SingletonHolder0877.Call(xyz3, d - value));
                    item1 = InstanceHolder1104.Call(xyz8, SingletonHolder0877.Call(xyz2, num6));
                    item2 = SingletonHolder0319.Call(SingletonHolder0319.Call(xyz8, SingletonHolder0877.Call(xyz2, rotation2 + SingletonHolder41.Call(this))), SingletonHolder0877.Call(xyz3, SelfInstanceHolder75.Call(this)));
                    break;
                case PlacementPositions.AboveCenter:
                    XYZ xyz9 = SingletonHolder0319.Call(b1, SingletonHolder0877.Call(xyz3, d / ResourceData.ReadDouble(62856)));
                    item1 = InstanceHolder1104.Call(xyz9, exp);
                    item2 = SingletonHolder0319.Call(SingletonHolder0319.Call(xyz9, SingletonHolder0877.Call(direction, middle + SingletonHolder41.Call(this))), SingletonHolder0877.Call(direction2, SelfInstanceHolder75.Call(this)));
                    break;
                case PlacementPositions.AboveLeft:
                    XYZ xyz10 = SingletonHolder0319.Call(b1, SingletonHolder0877.Call(xyz3, value));
                    item1 = InstanceHolder1104.Call(xyz10, SingletonHolder0877.Call(xyz, num5));
                    item2 = SingletonHolder0319.Call(SingletonHolder0319.Call(xyz10, SingletonHolder0877.Call(xyz, rotation + SingletonHolder41.Call(this))), SingletonHolder0877.Call(xyz3, SelfInstanceHolder75.Call(this)));
                    break;
            }

            // The result is filled with item1 and then item2; when no case matched, both values
            // are NoPoint.
            PlacementResult result = new PlacementResult();
            InstanceHolder1127.Invoke(result, item1);
            InstanceHolder1157.Invoke(result, item2);
            return result;
        }

        /// <summary>
        /// Returns the curves of the edge loop with the greatest total length.
        /// </summary>
        /// <param name="edgeArrayArray">The array of edge arrays.</param>
        /// <returns>The curves of the longest edge loop.</returns>
        private static Curve[] GetLongestLoopCurves(EdgeArrayArray edgeArrayArray) =>
            SequenceIterators.FirstItem(
                SequenceIterators.SortByDescending(
                    edgeArrayArray.Cast<EdgeArray>().Select(DelegateCache.Instance.EdgeArrayToCurves2),
                    DelegateCache.Instance.SumCurveLengths));
    }
}
