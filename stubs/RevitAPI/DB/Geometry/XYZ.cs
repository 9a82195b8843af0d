// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;

namespace Autodesk.Revit.DB
{
    public class XYZ
    {
        internal const double Tolerance = 1e-9;

        public XYZ()
        {
        }

        public XYZ(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public static XYZ Zero { get; } = new XYZ(0, 0, 0);

        public static XYZ BasisX { get; } = new XYZ(1, 0, 0);

        public static XYZ BasisY { get; } = new XYZ(0, 1, 0);

        public static XYZ BasisZ { get; } = new XYZ(0, 0, 1);

        public double X { get; }

        public double Y { get; }

        public double Z { get; }

        public double this[int index] => index == 0 ? X : index == 1 ? Y : index == 2 ? Z : throw new ArgumentOutOfRangeException(nameof(index));

        public bool IsZeroLength() => GetLength() <= Tolerance;

        public double GetLength() => Math.Sqrt(X * X + Y * Y + Z * Z);

        public XYZ Normalize()
        {
            double length = GetLength();
            return length <= Tolerance ? Zero : new XYZ(X / length, Y / length, Z / length);
        }

        public double DotProduct(XYZ source) => X * source.X + Y * source.Y + Z * source.Z;

        public XYZ CrossProduct(XYZ source) => new XYZ(Y * source.Z - Z * source.Y, Z * source.X - X * source.Z, X * source.Y - Y * source.X);

        public double TripleProduct(XYZ middle, XYZ right) => DotProduct(middle.CrossProduct(right));

        public XYZ Add(XYZ source) => new XYZ(X + source.X, Y + source.Y, Z + source.Z);

        public XYZ Subtract(XYZ source) => new XYZ(X - source.X, Y - source.Y, Z - source.Z);

        public XYZ Multiply(double value) => new XYZ(X * value, Y * value, Z * value);

        public XYZ Divide(double value) => new XYZ(X / value, Y / value, Z / value);

        public XYZ Negate() => new XYZ(-X, -Y, -Z);

        public double DistanceTo(XYZ source) => Subtract(source).GetLength();

        public bool IsAlmostEqualTo(XYZ source) => IsAlmostEqualTo(source, Tolerance);

        public bool IsAlmostEqualTo(XYZ source, double tolerance) =>
            Math.Abs(X - source.X) <= tolerance && Math.Abs(Y - source.Y) <= tolerance && Math.Abs(Z - source.Z) <= tolerance;

        /// <summary>The angle in radians between this vector and another, from 0 to pi.</summary>
        public double AngleTo(XYZ source)
        {
            double lengths = GetLength() * source.GetLength();
            if (lengths <= Tolerance)
            {
                return 0.0;
            }

            double cos = Math.Max(-1.0, Math.Min(1.0, DotProduct(source) / lengths));
            return Math.Acos(cos);
        }

        /// <summary>
        /// The angle in radians from this vector to right, both projected onto the plane with the
        /// given normal, measured counterclockwise about the normal: from 0 up to 2 pi.
        /// </summary>
        public double AngleOnPlaneTo(XYZ right, XYZ normal)
        {
            XYZ axis = normal.Normalize();
            XYZ first = Subtract(axis.Multiply(DotProduct(axis)));
            XYZ second = right.Subtract(axis.Multiply(right.DotProduct(axis)));
            double angle = Math.Atan2(axis.DotProduct(first.CrossProduct(second)), first.DotProduct(second));
            return angle < 0.0 ? angle + 2.0 * Math.PI : angle;
        }

        public static XYZ operator +(XYZ left, XYZ right) => left.Add(right);

        public static XYZ operator -(XYZ left, XYZ right) => left.Subtract(right);

        public static XYZ operator -(XYZ source) => source.Negate();

        public static XYZ operator *(XYZ left, double value) => left.Multiply(value);

        public static XYZ operator *(double value, XYZ right) => right.Multiply(value);

        public static XYZ operator /(XYZ left, double value) => left.Divide(value);

        public override string ToString() => FormattableString.Invariant($"({X:0.000000000}, {Y:0.000000000}, {Z:0.000000000})");
    }
}
