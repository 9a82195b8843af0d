// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;

namespace Autodesk.Revit.DB
{
    public class UV
    {
        public UV()
        {
        }

        public UV(double u, double v)
        {
            U = u;
            V = v;
        }

        public static UV Zero { get; } = new UV(0, 0);

        public double U { get; }

        public double V { get; }

        public double GetLength() => Math.Sqrt(U * U + V * V);

        public UV Normalize()
        {
            double length = GetLength();
            return length <= XYZ.Tolerance ? Zero : new UV(U / length, V / length);
        }

        public double DotProduct(UV source) => U * source.U + V * source.V;

        public double CrossProduct(UV source) => U * source.V - V * source.U;

        public UV Add(UV source) => new UV(U + source.U, V + source.V);

        public UV Subtract(UV source) => new UV(U - source.U, V - source.V);

        public UV Multiply(double value) => new UV(U * value, V * value);

        public UV Negate() => new UV(-U, -V);

        public double DistanceTo(UV source) => Subtract(source).GetLength();

        public bool IsAlmostEqualTo(UV source) => IsAlmostEqualTo(source, XYZ.Tolerance);

        public bool IsAlmostEqualTo(UV source, double tolerance) => Math.Abs(U - source.U) <= tolerance && Math.Abs(V - source.V) <= tolerance;

        public static UV operator +(UV left, UV right) => left.Add(right);

        public static UV operator -(UV left, UV right) => left.Subtract(right);

        public static UV operator -(UV source) => source.Negate();

        public static UV operator *(UV left, double value) => left.Multiply(value);

        public static UV operator *(double value, UV right) => right.Multiply(value);

        public static UV operator /(UV left, double value) => left.Multiply(1.0 / value);

        public override string ToString() => FormattableString.Invariant($"({U:0.000000000}, {V:0.000000000})");
    }
}
