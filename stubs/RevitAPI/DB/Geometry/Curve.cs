// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    /// <summary>A curve over a raw parameter; bound curves run from the start to the end parameter.</summary>
    public abstract class Curve : GeometryObject
    {
        protected double startParameter;
        protected double endParameter;

        public bool IsBound { get; protected set; }

        public virtual double Period => 0.0;

        public abstract double Length { get; }

        public Reference Reference { get; set; }

        public double GetEndParameter(int index) => index == 0 ? startParameter : index == 1 ? endParameter : throw new ArgumentOutOfRangeException(nameof(index));

        public XYZ GetEndPoint(int index)
        {
            if (!IsBound)
            {
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("The curve is unbound.");
            }

            return PointAt(GetEndParameter(index));
        }

        public double ComputeRawParameter(double normalizedParameter) => startParameter + (endParameter - startParameter) * normalizedParameter;

        public XYZ Evaluate(double parameter, bool normalized) => PointAt(normalized ? ComputeRawParameter(parameter) : parameter);

        public Transform ComputeDerivatives(double parameter, bool normalized)
        {
            double raw = normalized ? ComputeRawParameter(parameter) : parameter;
            Transform derivatives = Transform.Identity;
            derivatives.Origin = PointAt(raw);
            derivatives.BasisX = TangentAt(raw);
            derivatives.BasisY = SecondDerivativeAt(raw);
            derivatives.BasisZ = XYZ.Zero;
            return derivatives;
        }

        public bool IsInside(double parameter) => !IsBound || (parameter >= startParameter - XYZ.Tolerance && parameter <= endParameter + XYZ.Tolerance);

        public void MakeBound(double startParameter, double endParameter)
        {
            this.startParameter = startParameter;
            this.endParameter = endParameter;
            IsBound = true;
        }

        public void MakeUnbound() => IsBound = false;

        public Curve Clone() => (Curve)MemberwiseClone();

        public abstract Curve CreateTransformed(Transform transform);

        public abstract Curve CreateReversed();

        public IntersectionResult Project(XYZ point)
        {
            double raw = ClosestParameter(point);
            if (IsBound)
            {
                double a = PointAt(startParameter).DistanceTo(point);
                double b = PointAt(endParameter).DistanceTo(point);
                if (!IsInside(raw))
                {
                    raw = a <= b ? startParameter : endParameter;
                }
            }

            XYZ onCurve = PointAt(raw);
            return new IntersectionResult { XYZPoint = onCurve, Parameter = raw, Distance = onCurve.DistanceTo(point) };
        }

        public double Distance(XYZ point) => Project(point).Distance;

        public SetComparisonResult Intersect(Curve curve) => Intersect(curve, out _);

        public SetComparisonResult Intersect(Curve curve, out IntersectionResultArray resultArray)
        {
            resultArray = new IntersectionResultArray();
            if (this is Line a && curve is Line b)
            {
                return Line.IntersectLines(a, b, resultArray);
            }

            // Other pairs: sample the first curve and keep the points lying on the second.
            var found = new List<XYZ>();
            // Only line-line pairs are solved directly. Any other pair is found by sampling: 257
            // points of this curve are kept when they lie within 1e-6 of the other curve, so a
            // crossing between samples is missed. Any hit gives Overlap, never Equal. Revit
            // instead intersects the curves themselves.
            IList<XYZ> points = Tessellate(256);
            for (int i = 0; i < points.Count; i++)
            {
                IntersectionResult onOther = curve.Project(points[i]);
                if (onOther.Distance <= 1e-6 && !found.Exists(p => p.IsAlmostEqualTo(points[i], 1e-6)))
                {
                    found.Add(points[i]);
                    resultArray.Append(new IntersectionResult { XYZPoint = points[i], Parameter = ClosestParameter(points[i]) });
                }
            }

            return resultArray.IsEmpty ? SetComparisonResult.Disjoint : SetComparisonResult.Overlap;
        }

        /// <summary>The pair of nearest points of the two curves (found by sampling the first curve and refining).</summary>
        public void ComputeClosestPoints(Curve otherCurve, bool withinThisCurveBounds, bool withinOtherCurveBounds, bool returnAllCriticalPoints, out IList<ClosestPointsPairBetweenTwoCurves> resultList)
        {
            // The returnAllCriticalPoints flag is ignored, and the list always holds one pair,
            // from 257 samples and 60 halving steps, unlike Revit, which can report every critical
            // point. Unbound curves are searched only over raw parameters -1000 to 1000.
            double s = IsBound && withinThisCurveBounds ? startParameter : (IsBound ? startParameter - Length : -1000.0);
            double e = IsBound && withinThisCurveBounds ? endParameter : (IsBound ? endParameter + Length : 1000.0);
            Func<double, double> otherParameter = t =>
            {
                XYZ p = PointAt(t);
                double u = otherCurve.ClosestParameter(p);
                if (withinOtherCurveBounds && otherCurve.IsBound && !otherCurve.IsInside(u))
                {
                    double a = otherCurve.GetEndParameter(0);
                    double b = otherCurve.GetEndParameter(1);
                    u = otherCurve.PointAt(a).DistanceTo(p) <= otherCurve.PointAt(b).DistanceTo(p) ? a : b;
                }

                return u;
            };
            Func<double, double> distance = t => PointAt(t).DistanceTo(otherCurve.PointAt(otherParameter(t)));

            double best = s;
            double bestDistance = double.MaxValue;
            for (int i = 0; i <= 256; i++)
            {
                double t = s + (e - s) * i / 256;
                double d = distance(t);
                if (d < bestDistance)
                {
                    bestDistance = d;
                    best = t;
                }
            }

            double step = (e - s) / 256;
            for (int k = 0; k < 60; k++)
            {
                step /= 2;
                foreach (double t in new[] { best - step, best + step })
                {
                    if (t >= s && t <= e)
                    {
                        double d = distance(t);
                        if (d < bestDistance)
                        {
                            bestDistance = d;
                            best = t;
                        }
                    }
                }
            }

            double u0 = otherParameter(best);
            resultList = new List<ClosestPointsPairBetweenTwoCurves>
            {
                new ClosestPointsPairBetweenTwoCurves
                {
                    XYZPointOnFirstCurve = PointAt(best),
                    XYZPointOnSecondCurve = otherCurve.PointAt(u0),
                    ParameterOnFirstCurve = best,
                    ParameterOnSecondCurve = u0,
                    Distance = bestDistance,
                },
            };
        }

        /// <summary>
        /// The count is fixed: one segment for a line and 32 for any other curve, over -1000 to
        /// 1000 when unbound. Revit instead chooses points to suit the curve's shape.
        /// </summary>
        public IList<XYZ> Tessellate() => Tessellate(this is Line ? 1 : 32);

        internal IList<XYZ> Tessellate(int segments)
        {
            var points = new List<XYZ>();
            double s = IsBound ? startParameter : -1000.0;
            double e = IsBound ? endParameter : 1000.0;
            for (int i = 0; i <= segments; i++)
            {
                points.Add(PointAt(s + (e - s) * i / segments));
            }

            return points;
        }

        internal abstract XYZ PointAt(double rawParameter);

        internal abstract XYZ TangentAt(double rawParameter);

        internal abstract XYZ SecondDerivativeAt(double rawParameter);

        internal abstract double ClosestParameter(XYZ point);
    }
}
