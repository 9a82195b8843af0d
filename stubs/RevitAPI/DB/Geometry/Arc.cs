// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;

namespace Autodesk.Revit.DB
{
    /// <summary>A circle or arc about Center in the plane of XDirection and YDirection; the raw parameter is the angle in radians.</summary>
    public class Arc : Curve
    {
        private Arc(XYZ center, double radius, XYZ xDirection, XYZ yDirection)
        {
            Center = center;
            Radius = radius;
            XDirection = xDirection;
            YDirection = yDirection;
            Normal = xDirection.CrossProduct(yDirection).Normalize();
        }

        public XYZ Center { get; private set; }

        public double Radius { get; private set; }

        public XYZ XDirection { get; private set; }

        public XYZ YDirection { get; private set; }

        public XYZ Normal { get; private set; }

        public override double Period => 2 * Math.PI;

        public override double Length => IsBound ? Radius * Math.Abs(endParameter - startParameter) : 2 * Math.PI * Radius;

        public static Arc Create(XYZ center, double radius, double startAngle, double endAngle, XYZ xAxis, XYZ yAxis)
        {
            // Revit requires xAxis and yAxis to be of unit length and orthogonal, and throws
            // otherwise. This stub normalizes them and never checks that they are orthogonal. It
            // also skips Revit's check that the radius is positive.
            var arc = new Arc(center, radius, xAxis.Normalize(), yAxis.Normalize());
            arc.MakeBound(startAngle, endAngle);
            return arc;
        }

        public static Arc Create(Plane plane, double radius, double startAngle, double endAngle) =>
            Create(plane.Origin, radius, startAngle, endAngle, plane.XVec, plane.YVec);

        /// <summary>The arc from end0 to end1 passing through pointOnArc.</summary>
        public static Arc Create(XYZ end0, XYZ end1, XYZ pointOnArc)
        {
            XYZ a = end0.Subtract(pointOnArc);
            XYZ b = end1.Subtract(pointOnArc);
            XYZ axb = a.CrossProduct(b);
            double denominator = 2 * axb.DotProduct(axb);
            if (denominator <= XYZ.Tolerance)
            {
                throw new Autodesk.Revit.Exceptions.ArgumentException("The three points are collinear.");
            }

            XYZ offset = b.Multiply(a.DotProduct(a)).Subtract(a.Multiply(b.DotProduct(b))).CrossProduct(axb).Divide(denominator);
            XYZ center = pointOnArc.Add(offset);
            double radius = center.DistanceTo(end0);
            XYZ x = end0.Subtract(center).Normalize();
            XYZ normal = end1.Subtract(end0).CrossProduct(pointOnArc.Subtract(end0)).Normalize().Negate();
            // The normal is chosen so that going counterclockwise from end0 passes pointOnArc before end1.
            XYZ y = normal.CrossProduct(x).Normalize();
            var arc = new Arc(center, radius, x, y);
            double mid = arc.AngleOf(pointOnArc);
            double end = arc.AngleOf(end1);
            if (mid > end)
            {
                arc = new Arc(center, radius, x, y.Negate());
                end = arc.AngleOf(end1);
            }

            arc.MakeBound(0.0, end);
            return arc;
        }

        public override Curve CreateTransformed(Transform transform)
        {
            XYZ x = transform.OfVector(XDirection);
            var arc = new Arc(transform.OfPoint(Center), Radius * x.GetLength(), x.Normalize(), transform.OfVector(YDirection).Normalize())
            {
                startParameter = startParameter,
                endParameter = endParameter,
                IsBound = IsBound,
            };
            return arc;
        }

        public override Curve CreateReversed()
        {
            var arc = new Arc(Center, Radius, XDirection, YDirection.Negate())
            {
                startParameter = -endParameter,
                endParameter = -startParameter,
                IsBound = IsBound,
            };
            return arc;
        }

        internal override XYZ PointAt(double rawParameter) =>
            Center.Add(XDirection.Multiply(Radius * Math.Cos(rawParameter))).Add(YDirection.Multiply(Radius * Math.Sin(rawParameter)));

        internal override XYZ TangentAt(double rawParameter) =>
            XDirection.Multiply(-Radius * Math.Sin(rawParameter)).Add(YDirection.Multiply(Radius * Math.Cos(rawParameter)));

        internal override XYZ SecondDerivativeAt(double rawParameter) =>
            XDirection.Multiply(-Radius * Math.Cos(rawParameter)).Add(YDirection.Multiply(-Radius * Math.Sin(rawParameter)));

        internal override double ClosestParameter(XYZ point)
        {
            double angle = AngleOf(point);
            if (!IsBound)
            {
                return angle;
            }

            // Bring the angle into the turn that starts at the start parameter.
            while (angle < startParameter)
            {
                angle += 2 * Math.PI;
            }

            while (angle > startParameter + 2 * Math.PI)
            {
                angle -= 2 * Math.PI;
            }

            return angle;
        }

        private double AngleOf(XYZ point)
        {
            XYZ d = point.Subtract(Center);
            double angle = Math.Atan2(d.DotProduct(YDirection), d.DotProduct(XDirection));
            return angle < 0 ? angle + 2 * Math.PI : angle;
        }
    }
}
