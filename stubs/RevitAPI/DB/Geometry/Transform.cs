// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;

namespace Autodesk.Revit.DB
{
    /// <summary>An affine map: Origin plus the images of the three basis vectors.</summary>
    public class Transform
    {
        public Transform(Transform source)
        {
            Origin = source.Origin;
            BasisX = source.BasisX;
            BasisY = source.BasisY;
            BasisZ = source.BasisZ;
        }

        private Transform(XYZ origin, XYZ basisX, XYZ basisY, XYZ basisZ)
        {
            Origin = origin;
            BasisX = basisX;
            BasisY = basisY;
            BasisZ = basisZ;
        }

        public static Transform Identity => new Transform(XYZ.Zero, XYZ.BasisX, XYZ.BasisY, XYZ.BasisZ);

        public XYZ Origin { get; set; }

        public XYZ BasisX { get; set; }

        public XYZ BasisY { get; set; }

        public XYZ BasisZ { get; set; }

        public double Scale => BasisX.GetLength();

        public double Determinant => BasisX.TripleProduct(BasisY, BasisZ);

        public Transform Inverse
        {
            get
            {
                double det = Determinant;
                if (Math.Abs(det) <= XYZ.Tolerance)
                {
                    throw new Autodesk.Revit.Exceptions.InvalidOperationException("The transform is not invertible.");
                }

                // Rows of the inverse of the matrix whose columns are the bases.
                XYZ r0 = BasisY.CrossProduct(BasisZ).Divide(det);
                XYZ r1 = BasisZ.CrossProduct(BasisX).Divide(det);
                XYZ r2 = BasisX.CrossProduct(BasisY).Divide(det);
                XYZ bx = new XYZ(r0.X, r1.X, r2.X);
                XYZ by = new XYZ(r0.Y, r1.Y, r2.Y);
                XYZ bz = new XYZ(r0.Z, r1.Z, r2.Z);
                var inverse = new Transform(XYZ.Zero, bx, by, bz);
                inverse.Origin = inverse.OfVector(Origin).Negate();
                return inverse;
            }
        }

        public static Transform CreateTranslation(XYZ vector) => new Transform(vector, XYZ.BasisX, XYZ.BasisY, XYZ.BasisZ);

        public static Transform CreateRotation(XYZ axis, double angle) => CreateRotationAtPoint(axis, angle, XYZ.Zero);

        public static Transform CreateRotationAtPoint(XYZ axis, double angle, XYZ origin)
        {
            XYZ k = axis.Normalize();
            Func<XYZ, XYZ> rotate = v => v.Multiply(Math.Cos(angle)).Add(k.CrossProduct(v).Multiply(Math.Sin(angle))).Add(k.Multiply(k.DotProduct(v) * (1 - Math.Cos(angle))));
            var rotation = new Transform(XYZ.Zero, rotate(XYZ.BasisX), rotate(XYZ.BasisY), rotate(XYZ.BasisZ));
            rotation.Origin = origin.Subtract(rotation.OfVector(origin));
            return rotation;
        }

        /// <summary>The reflection in the plane: points on the plane stay, the normal is reversed.</summary>
        public static Transform CreateReflection(Plane plane)
        {
            XYZ n = plane.Normal.Normalize();
            Func<XYZ, XYZ> reflect = v => v.Subtract(n.Multiply(2.0 * n.DotProduct(v)));
            var reflection = new Transform(XYZ.Zero, reflect(XYZ.BasisX), reflect(XYZ.BasisY), reflect(XYZ.BasisZ));
            reflection.Origin = plane.Origin.Subtract(reflection.OfVector(plane.Origin));
            return reflection;
        }

        public XYZ OfVector(XYZ vector) => BasisX.Multiply(vector.X).Add(BasisY.Multiply(vector.Y)).Add(BasisZ.Multiply(vector.Z));

        public XYZ OfPoint(XYZ point) => Origin.Add(OfVector(point));

        /// <summary>This transform after the given one: the result maps p to this.OfPoint(right.OfPoint(p)).</summary>
        public Transform Multiply(Transform right) => new Transform(OfPoint(right.Origin), OfVector(right.BasisX), OfVector(right.BasisY), OfVector(right.BasisZ));

        public static Transform operator *(Transform left, Transform right) => left.Multiply(right);
    }
}
