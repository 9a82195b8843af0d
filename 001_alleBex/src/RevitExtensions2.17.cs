/*
 * Extension helpers for Revit geometry: curve and face intersection wrappers, closest-point and
 * plane tests between curves and points, angle and parallelism checks on vectors, distance
 * measures, and centers of element groups in a view. Most branches return flags, tolerances and
 * fallback values read from ResourceData instead of literals. The angle checks all go through
 * AngleWithin, and IsParallelWithin builds on it, which in turn backs IsSameLine and
 * TryGetProjection. Two properties expose the Fabrication name dictionaries.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;
using Autodesk.Revit.DB.Mechanical;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static partial class RevitExtensions2
    {
        #region Extensions

        #region Fabrication

        // Shared Fabrication lookup dictionaries - accessible to all instances
        public static Dictionary<FabricationAncillaryUsageType, string> FabricationAncillaryUsageTypeLookup => fabricationAncillaryUsageNames;
        /// <summary>
        /// Both properties return the backing dictionaries themselves, so every caller shares and
        /// can change the same instances.
        /// </summary>
        public static Dictionary<FabricationPartCompareType, string> FabricationPartCompareTypeLookup => fabricationPartCompareNames;

        #endregion
        #region PlanarFace
        public static (SetComparisonResult Result, IntersectionResult[] Results) IntersectAll(this Curve curve0, Curve curve1)
        {
            // Revit reports the set relation as the return value and the hit details through the
            // out array; ToIntersectionTuple combines both into one tuple.
            var curveCurveIntersection = curve0.Intersect(curve1, out IntersectionResultArray results0);
            return ToIntersectionTuple(curveCurveIntersection, results0);
        }

        public static (SetComparisonResult Result, IntersectionResult[] Results) IntersectAll(this Face face, Curve curve)
        {
            var faceCurveIntersection = face.Intersect(curve, out IntersectionResultArray results1);
            return ToIntersectionTuple(faceCurveIntersection, results1);
        }

        public static (SetComparisonResult Result, IntersectionResult Results) IntersectFirst(this Curve curve0, Curve curve1)
        {
            var (result, results0) = curve0.IntersectAll(curve1);
            // The null-conditional covers a null array, and FirstOrDefault covers an empty one, so
            // either way the second item is null while the set result is kept.
            return (result, results0?.FirstOrDefault());
        }

        public static (SetComparisonResult Result, IntersectionResult Results) IntersectFirst(this Face face, Curve curve)
        {
            var (result, results1) = face.IntersectAll(curve);
            return (result, results1?.FirstOrDefault());
        }

        public static bool TryGetClosestPoints(this Curve curve0, Curve curve1, out ClosestPointsPairBetweenTwoCurves closestPoint)
        {
            try
            {
                var line0 = curve0 as Line;
                if (line0 != null)
                {
                    var line1 = curve1 as Line;
                    if (line1 != null)
                    {
                        // IsSameLine compares only directions, so two parallel lines take this
                        // early exit even when they are offset from each other.
                        if (line0.IsSameLine(line1, ResourceData.ReadDouble(67412)))
                        {
                            closestPoint = null;
                            return ResourceData.ReadInt32(67420) != 0;
                        }
                    }
                }

                // This list is replaced by the out argument of ComputeClosestPoints, so only its
                // type matters.
                IList<ClosestPointsPairBetweenTwoCurves> curve0Curve1ShortestCurveConnector = new List<ClosestPointsPairBetweenTwoCurves>();
                curve0.ComputeClosestPoints(curve1, ResourceData.ReadInt32(67424) != 0, ResourceData.ReadInt32(67428) != 0, ResourceData.ReadInt32(67432) != 0, out curve0Curve1ShortestCurveConnector);

                var curve0Curve1ShortestClosestPoint = curve0Curve1ShortestCurveConnector.FirstOrDefault();
                if (curve0Curve1ShortestClosestPoint != null)
                {
                    var tolerance = SingletonHolder1015.Invoke(InstanceHolder12618.Create());
                    // The first pair is accepted only when its distance lies between minus the
                    // tolerance and curve0's length plus the tolerance; a null first pair falls
                    // through to the failure result.
                    if (NumericExtensions.IsBetween(curve0Curve1ShortestClosestPoint.Distance, -tolerance, curve0.Length + tolerance, ResourceData.ReadInt32(67436) != 0))
                    {
                        closestPoint = curve0Curve1ShortestClosestPoint;
                        return ResourceData.ReadInt32(67440) != 0;
                    }
                }
            }
            catch
            {
            }


            closestPoint = null;
            return ResourceData.ReadInt32(67444) != 0;
        }

        public static bool TryGetProjection(this XYZ planePoint, XYZ planeXAxis, XYZ planeYAxis, out XYZ intersectionPoint)
        {
            // Plane.CreateByThreePoints needs three non-collinear points, and planeXAxis,
            // planeYAxis and planeXAxis + planePoint are collinear exactly when the two axis
            // points coincide or planePoint is parallel to their difference, so both cases are
            // rejected first.
            if (planePoint.IsParallelWithin(planeYAxis - planeXAxis, ResourceData.ReadDouble(67448)) || planeXAxis.IsZeroDistance(planeYAxis))
            {
                intersectionPoint = null;
                return ResourceData.ReadInt32(67456) != 0;
            }
            else
            {
                var planeCoordinate = Plane.CreateByThreePoints(planeXAxis, planeYAxis, planePoint + planeXAxis);
                // The out value is the plane's normal, perpendicular to both planeYAxis -
                // planeXAxis and planePoint, not a point lying on the plane.
                intersectionPoint = planeCoordinate.Normal;
                return ResourceData.ReadInt32(67460) != 0;
            }
        }

        public static bool IsCollinear(this XYZ vector0, XYZ vector1)
        {
            if (vector0.IsZeroDistance(XYZ.Zero) || vector1.IsZeroDistance(XYZ.Zero))
            {
                return ResourceData.ReadInt32(67464) != 0;
            }

            // The cross product's length grows with both vectors' lengths, so long vectors need a
            // smaller angle to pass the fixed distance threshold.
            return vector0.CrossProduct(vector1).IsZeroDistance(XYZ.Zero);
        }

        public static bool AngleWithin(this XYZ vector0, XYZ vector1, double tolerance = 0.1)
        {
            var direction0 = vector0.Normalize();
            var direction1 = vector1.Normalize();
            // For unit vectors the chord between their tips grows steadily with the angle between
            // them, so it can be converted back into an angle.
            var chordLength = direction0.DistanceTo(direction1);
            if (chordLength < ResourceData.ReadDouble(67468))
            {
                // The chord is turned into an angle with Math.Asin and then scaled by stored
                // factors before it is compared with tolerance.
                return Math.Asin(chordLength / ResourceData.ReadDouble(67476)) * ResourceData.ReadDouble(67484) / ResourceData.ReadDouble(67492) < tolerance;
            }

            return ResourceData.ReadInt32(67500) != 0;
        }

        public static bool IsNearlyPerpendicular(this XYZ vector0, XYZ vector1, double tolerance = 89.9)
        {
            // Delegates unchanged, so the result depends only on the angle staying under the 89.9
            // limit.
            return vector0.AngleWithin(vector1, tolerance);
        }

        public static bool IsNearlyParallel(this XYZ vector0, XYZ vector1, double tolerance = 15d)
        {
            return vector0.AngleWithin(vector1, tolerance);
        }

        public static bool IsParallelWithin(this XYZ vector0, XYZ vector1, double tolerance = 0.5)
        {
            if (!vector0.AngleWithin(vector1, tolerance))
            {
                // The second test uses the reversed vector, so opposite directions also count: for
                // (1,0,0) and (-1,0,0) the first test fails but the second compares two equal
                // directions.
                return vector0.AngleWithin(-vector1, tolerance);
            }

            return ResourceData.ReadInt32(67504) != 0;
        }

        public static bool IsAngleInRange(this XYZ vector0, XYZ vector1, double tolerance = 0.5)
        {
            // AngleTo gives an unsigned angle in radians, which is converted before being checked
            // against two stored reference angles.
            var angle = ConvertUnitsForward(vector0.AngleTo(vector1));
            if (!NumericExtensions.IsAlmostEqual(angle, ResourceData.ReadDouble(67508), tolerance))
            {
                return NumericExtensions.IsAlmostEqual(angle, ResourceData.ReadDouble(67516), tolerance);
            }

            return ResourceData.ReadInt32(67524) != 0;
        }

        public static bool IsSameLine(this Line line0, Line line1, double accuracy = 0.1)
        {
            return line0.Direction.IsParallelWithin(line1.Direction, accuracy);
        }

        public static double GetVParameter(this Face face, XYZ xyz)
        {
            // Surface.Project writes the UV first and the distance second, so this returns the
            // distance from the point to the surface and discards the UV.
            face.GetSurface().Project(xyz, out var invalidPoint, out var result);
            return result;
        }

        public static double SafeDistanceTo(this XYZ xYZ0, XYZ xYZ1)
        {
            if (xYZ0 != null && xYZ1 != null)
            {
                return xYZ0.DistanceTo(xYZ1);
            }

            // A null on either side returns a stored fallback instead of throwing.
            return ResourceData.ReadDouble(67528);
        }

        public static double GetManhattanDistance(this XYZ xYZ0, XYZ xYZ1)
        {
            var differenceXYZ = xYZ0 - xYZ1;
            // Sums the absolute axis differences; for (1,2,3) and (4,0,3) this gives 3 + 2 + 0 =
            // 5.
            return Math.Abs(differenceXYZ.X) + Math.Abs(differenceXYZ.Y) + Math.Abs(differenceXYZ.Z);
        }

        public static bool IsZeroDistance(this XYZ xYZ0, XYZ xYZ1)
        {
            // A distance within the stored threshold maps to 0 and anything else to 1, and that
            // value is then compared with a stored integer.
            return (xYZ0.DistanceTo(xYZ1) <= ResourceData.ReadDouble(67536) ? 0 : 1) == ResourceData.ReadInt32(67544);
        }

        public static XYZ ProjectOntoDirection(this XYZ point, XYZ origin)
        {
            // Only the second factor is normalized, so the result scales with origin's length:
            // point (2,0,0) and origin (3,0,0) give 6 × (1,0,0) = (6,0,0).
            return point.DotProduct(origin) * origin.Normalize();
        }

        public static XYZ GetBoxCenter(this View view, ICollection<ElementId> elementIdCollection)
        {
            if (elementIdCollection.Any())
            {
                var sketchPlanePlane = GetBoundingBoxOfElements(view, elementIdCollection);
                if (sketchPlanePlane != null)
                {
                    // Combines the box corners with a stored divisor; both an empty collection and
                    // a null box fall back to XYZ.Zero.
                    return (sketchPlanePlane.Max + sketchPlanePlane.Min) / ResourceData.ReadDouble(67548);
                }
            }

            return XYZ.Zero;
        }

        public static XYZ GetElementsCentroid(this View view, ICollection<Element> elementCollection)
        {
            var idXYZs = elementCollection.Select(element => view.GetElementCenter(element.Id)).ToArray();
            if (idXYZs.Length == 0)
            {
                return XYZ.Zero;
            }
            // Every element center counts equally, whatever the element's size.
            var averageX = idXYZs.Average(xyz => xyz.X);
            var averageY = idXYZs.Average(xyz => xyz.Y);
            var averageZ = idXYZs.Average(xyz => xyz.Z);
            return new XYZ(averageX, averageY, averageZ);
        }

        #endregion

        #endregion
    }
}
