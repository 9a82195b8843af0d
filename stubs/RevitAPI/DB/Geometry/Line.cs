// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;

namespace Autodesk.Revit.DB
{
    /// <summary>A line through Origin along the unit Direction; the raw parameter is the distance from Origin.</summary>
    public class Line : Curve
    {
        private XYZ origin;
        private XYZ direction;

        private Line(XYZ origin, XYZ direction)
        {
            this.origin = origin;
            this.direction = direction;
        }

        public XYZ Origin => IsBound ? PointAt(startParameter) : origin;

        public XYZ Direction => direction;

        public override double Length => IsBound ? Math.Abs(endParameter - startParameter) : double.PositiveInfinity;

        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2)
        {
            double length = endpoint1.DistanceTo(endpoint2);
            if (length <= XYZ.Tolerance)
            {
                throw new Autodesk.Revit.Exceptions.ArgumentException("The two points are too close to make a line.");
            }

            var line = new Line(endpoint1, endpoint2.Subtract(endpoint1).Divide(length));
            line.MakeBound(0.0, length);
            return line;
        }

        public static Line CreateUnbound(XYZ origin, XYZ direction) => new Line(origin, direction.Normalize());

        public override Curve CreateTransformed(Transform transform)
        {
            var line = new Line(transform.OfPoint(origin), transform.OfVector(direction).Normalize());
            if (IsBound)
            {
                double scale = transform.OfVector(direction).GetLength();
                line.MakeBound(startParameter * scale, endParameter * scale);
            }

            return line;
        }

        public override Curve CreateReversed()
        {
            if (!IsBound)
            {
                return new Line(origin, direction.Negate());
            }

            return CreateBound(GetEndPoint(1), GetEndPoint(0));
        }

        internal override XYZ PointAt(double rawParameter) => origin.Add(direction.Multiply(rawParameter));

        internal override XYZ TangentAt(double rawParameter) => direction;

        internal override XYZ SecondDerivativeAt(double rawParameter) => XYZ.Zero;

        internal override double ClosestParameter(XYZ point) => point.Subtract(origin).DotProduct(direction);

        internal static SetComparisonResult IntersectLines(Line a, Line b, IntersectionResultArray results)
        {
            XYZ cross = a.direction.CrossProduct(b.direction);
            if (cross.GetLength() <= XYZ.Tolerance)
            {
                // Parallel: they meet only if collinear and, when bound, overlapping.
                if (a.PointAt(a.ClosestParameter(b.origin)).DistanceTo(b.origin) > 1e-6)
                {
                    return SetComparisonResult.Disjoint;
                }

                if (!a.IsBound || !b.IsBound)
                {
                    return SetComparisonResult.Equal;
                }

                double b0 = a.ClosestParameter(b.GetEndPoint(0));
                double b1 = a.ClosestParameter(b.GetEndPoint(1));
                double lo = Math.Max(a.startParameter, Math.Min(b0, b1));
                double hi = Math.Min(a.endParameter, Math.Max(b0, b1));
                if (lo > hi + 1e-6)
                {
                    return SetComparisonResult.Disjoint;
                }

                if (Math.Abs(hi - lo) <= 1e-6)
                {
                    results.Append(new IntersectionResult { XYZPoint = a.PointAt(lo), Parameter = lo });
                    return SetComparisonResult.Overlap;
                }

                return SetComparisonResult.Equal;
            }

            // Closest points of the two carrying lines.
            XYZ w = a.origin.Subtract(b.origin);
            double d = a.direction.DotProduct(b.direction);
            double e = a.direction.DotProduct(w);
            double f = b.direction.DotProduct(w);
            double denominator = 1 - d * d;
            double s = (d * f - e) / denominator;
            double t = (f - d * e) / denominator;
            XYZ pa = a.PointAt(s);
            XYZ pb = b.PointAt(t);
            if (pa.DistanceTo(pb) > 1e-6 || !a.IsInside(s) || !b.IsInside(t))
            {
                return SetComparisonResult.Disjoint;
            }

            results.Append(new IntersectionResult { XYZPoint = pa, Parameter = s });
            return SetComparisonResult.Overlap;
        }
    }
}
