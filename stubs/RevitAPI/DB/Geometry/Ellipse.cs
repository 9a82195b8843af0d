// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;

namespace Autodesk.Revit.DB
{
    /// <summary>An ellipse about Center with radii along XDirection and YDirection; the raw parameter is the angle in radians.</summary>
    public class Ellipse : Curve
    {
        private Ellipse(XYZ center, double radiusX, double radiusY, XYZ xDirection, XYZ yDirection)
        {
            Center = center;
            RadiusX = radiusX;
            RadiusY = radiusY;
            XDirection = xDirection;
            YDirection = yDirection;
            Normal = xDirection.CrossProduct(yDirection).Normalize();
        }

        public XYZ Center { get; }

        public double RadiusX { get; }

        public double RadiusY { get; }

        public XYZ XDirection { get; }

        public XYZ YDirection { get; }

        public XYZ Normal { get; }

        public override double Period => 2 * Math.PI;

        /// <summary>The length, summed over a fine polyline.</summary>
        public override double Length
        {
            // The length is a sum of 1024 chords, so it comes out slightly short of the true arc
            // length that Revit gives.
            get
            {
                double s = IsBound ? startParameter : 0.0;
                double e = IsBound ? endParameter : 2 * Math.PI;
                double length = 0.0;
                XYZ last = PointAt(s);
                for (int i = 1; i <= 1024; i++)
                {
                    XYZ next = PointAt(s + (e - s) * i / 1024);
                    length += last.DistanceTo(next);
                    last = next;
                }

                return length;
            }
        }

        public static Curve CreateCurve(XYZ center, double xRadius, double yRadius, XYZ xAxis, XYZ yAxis, double startParameter, double endParameter)
        {
            var ellipse = new Ellipse(center, xRadius, yRadius, xAxis.Normalize(), yAxis.Normalize());
            ellipse.MakeBound(startParameter, endParameter);
            return ellipse;
        }

        public override Curve CreateTransformed(Transform transform)
        {
            XYZ x = transform.OfVector(XDirection);
            return new Ellipse(transform.OfPoint(Center), RadiusX * x.GetLength(), RadiusY * x.GetLength(), x.Normalize(), transform.OfVector(YDirection).Normalize())
            {
                startParameter = startParameter,
                endParameter = endParameter,
                IsBound = IsBound,
            };
        }

        public override Curve CreateReversed() =>
            new Ellipse(Center, RadiusX, RadiusY, XDirection, YDirection.Negate())
            {
                startParameter = -endParameter,
                endParameter = -startParameter,
                IsBound = IsBound,
            };

        internal override XYZ PointAt(double rawParameter) =>
            Center.Add(XDirection.Multiply(RadiusX * Math.Cos(rawParameter))).Add(YDirection.Multiply(RadiusY * Math.Sin(rawParameter)));

        internal override XYZ TangentAt(double rawParameter) =>
            XDirection.Multiply(-RadiusX * Math.Sin(rawParameter)).Add(YDirection.Multiply(RadiusY * Math.Cos(rawParameter)));

        internal override XYZ SecondDerivativeAt(double rawParameter) =>
            XDirection.Multiply(-RadiusX * Math.Cos(rawParameter)).Add(YDirection.Multiply(-RadiusY * Math.Sin(rawParameter)));

        /// <summary>The closest parameter, found by sampling and then refining.</summary>
        internal override double ClosestParameter(XYZ point)
        {
            double s = IsBound ? startParameter : 0.0;
            double e = IsBound ? endParameter : 2 * Math.PI;
            double best = s;
            double bestDistance = double.MaxValue;
            // The result comes from 721 samples and 40 halving steps, not an exact projection as
            // in Revit. On an unbound ellipse the refinement may settle slightly outside 0 to 2π.
            for (int i = 0; i <= 720; i++)
            {
                double t = s + (e - s) * i / 720;
                double d = PointAt(t).DistanceTo(point);
                if (d < bestDistance)
                {
                    bestDistance = d;
                    best = t;
                }
            }

            double step = (e - s) / 720;
            for (int k = 0; k < 40; k++)
            {
                step /= 2;
                foreach (double t in new[] { best - step, best + step })
                {
                    double d = PointAt(t).DistanceTo(point);
                    if (d < bestDistance && (!IsBound || (t >= s && t <= e)))
                    {
                        bestDistance = d;
                        best = t;
                    }
                }
            }

            return best;
        }
    }
}
