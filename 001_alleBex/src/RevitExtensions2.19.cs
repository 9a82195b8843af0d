/*
 * Extension helpers for Revit geometry. They build UV and XYZ bounding boxes from point sets and
 * read their center and extents, and they use planes to map UV to model points, project points and
 * intersect lines. Most plane helpers call Plane.Project to get UV coordinates and a distance,
 * then rebuild a model point as Origin plus U along XVec and V along YVec. The point-based boxes
 * take each coordinate's min and max from MinMax.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class RevitExtensions2
    {
        public static double GetSpan(this BoundingBoxUV bb)
        {
            // The extent along V; for Min (0,2) and Max (5,7) this gives 5.
            return (bb.Max - bb.Min).V;
        }

        public static BoundingBoxXYZ ToBoundingBox(this IEnumerable<XYZ> points)
        {
            // The points are copied to an array once so the three coordinate passes don't
            // enumerate the source three times.
            var pArray   = points.ToArray();
            var xCoords  = pArray.Select(p => p.X).MinMax();
            var yCoords  = pArray.Select(p => p.Y).MinMax();
            var zCoords  = pArray.Select(p => p.Z).MinMax();

            var minPoint = new XYZ(xCoords.min, yCoords.min, zCoords.min);
            var maxPoint = new XYZ(xCoords.max, yCoords.max, zCoords.max);

            return new BoundingBoxXYZ { Min = minPoint, Max = maxPoint };
        }

        public static UV GetCenter(this BoundingBoxUV bb)
        {
            // For Min (0,0) and Max (4,2) the center is (2,1).
            return (bb.Max + bb.Min) * 0.5;
        }

        /// <summary>
        /// Midpoint of the two corners of the box.
        /// </summary>
        public static XYZ GetCenter(this BoundingBoxXYZ bb) => (bb.Max + bb.Min) * 0.5;

        /// <summary>
        /// The width of the bounds: their extent along U.
        /// </summary>
        public static double GetProfileDimension(this BoundingBoxUV bb) => (bb.Max - bb.Min).U;

        /// <summary>
        /// The height of the bounds: their extent along V, as GetSpan gives it.
        /// </summary>
        public static double GetProfileSecondaryDimension(this BoundingBoxUV bb) => bb.GetSpan();

        public static BoundingBoxUV ToBoundingBox(this IEnumerable<UV> points)
        {
            var pArray   = points.ToArray();
            var uCoords  = pArray.Select(uvc => uvc.U).MinMax();
            var vCoords  = pArray.Select(uvc => uvc.V).MinMax();

            var minPoint = new UV(uCoords.min, vCoords.min);
            var maxPoint = new UV(uCoords.max, vCoords.max);

            return new BoundingBoxUV { Min = minPoint, Max = maxPoint };
        }

        public static XYZ EvaluateUV(this Plane pl, UV uv)
        {
            // With uv (2,3) this gives Origin + 2·XVec + 3·YVec.
            return pl.Origin + uv.U * pl.XVec + uv.V * pl.YVec;
        }

        public static XYZ IntersectWithLine(this Plane pl, Line l)
        {
            UV p1, p2;
            double d;
            // The line's origin and a point one direction step along it are projected to find the
            // line's shadow on the plane.
            pl.Project(l.Origin, out p1, out d);
            pl.Project(l.Origin + l.Direction, out p2, out d);

            var xyz1 = pl.EvaluateUV(p1);
            var xyz2 = pl.EvaluateUV(p2);

            // Coinciding projections mean the line runs along the plane normal, so that single
            // projected point is the intersection.
            if (xyz1.IsAlmostEqualTo(xyz2))
            {
                return xyz1;
            }

            var otherLine = Line.CreateUnbound(xyz1, xyz2 - xyz1);
            var comparisonResult = IntersectFirst((Curve)l, (Curve)otherLine);

            // If the line and its projection on the plane do not meet, there is no intersection
            // point and null is returned.
            if (comparisonResult.Item1 == SetComparisonResult.Disjoint)
            {
                return null;
            }

            return comparisonResult.Item2.XYZPoint;
        }

        public static ElementGeometry GetVisibleGeometry(this Element input, View viewChecker = null, bool fixName = false)
        {
            // With no view given, the active view of the element's document is used.
            viewChecker = viewChecker ?? input.Document.ActiveView;
            var cache = new ElementGeometry(input, viewChecker, fixName);
            // A cache whose Status differs from GeometryObjectHolder.Instance is dropped and null
            // is returned.
            if (!Equals(cache.Status, GeometryObjectHolder.Instance)) return null;
            return cache;
        }

        public static double GetPlaneDistance(this Plane pl, XYZ pt)
        {
            // A null plane gives -1 instead of a distance.
            if (pl is null) return -1;

            pl.Project(pt, out UV uv, out double dist);
            var iPoint = (pl.Origin + pl.XVec * uv.U) + pl.YVec * uv.V;
            // Within the 1.0 tolerance of zero, the Z of the projected point is returned, not a
            // distance.
            if (NumericExtensions.IsAlmostEqual(dist, 0, 1.0))
            {
                return iPoint.Z;
            }

            // Dividing the plane distance by the cosine of the normal's angle to Z turns it into a
            // vertical distance; with the normal 60° off Z, a distance of 1 becomes 2.
            var angle = (iPoint - pt).AngleTo(XYZ.BasisZ);
            return dist / Math.Cos(angle);
        }

        public static Line ToUnitDirection(this Line l)
        {
            // For a nonzero Y the result is horizontally perpendicular: direction (1,1,0) gives
            // (1,-1,0).
            var SOrig = l.Direction.Y == 0 ? new XYZ(l.Direction.Y, l.Direction.X, 1) : new XYZ(1, -l.Direction.X / l.Direction.Y, 0);

            return Line.CreateUnbound(l.Origin, SOrig);
        }

        public static XYZ GetMin(this BoundingBoxXYZ bb)
        {
            // Only the transform's origin is added, so rotation in the box's transform is not
            // applied to the corner.
            return bb.Transform.Origin.Add(bb.Min);
        }

        public static XYZ GetMax(this BoundingBoxXYZ bb)
        {
            return bb.Transform.Origin.Add(bb.Max);
        }

        public static Outline ToOutline(this BoundingBoxXYZ bb)
        {
            return new Outline(bb.GetMin(), bb.GetMax());
        }

        public static XYZ ProjectPoint(this Plane pl, XYZ pt, out double plDist)
        {
            pl.Project(pt, out UV uv, out plDist);
            return (pl.Origin + pl.XVec * uv.U) + pl.YVec * uv.V;
        }

        public static double GetVCoordinate(this Plane pl, XYZ pt)
        {
            pl.Project(pt, out UV uv, out double distance);
            return uv.V;
        }

        public static XYZ ProjectPointOnPlane(this Plane pl, XYZ pt) => pl.ProjectPoint(pt, out _);

        public static XYZ GetAxisPoint(this Plane pl, XYZ pt)
        {
            pl.Project(pt, out UV uv, out double dist);
            return (pl.XVec * uv.U + pl.YVec * uv.V) + (pl.Origin - ProjectOnto(pl.Origin, pl.Normal));
        }
    }
}
