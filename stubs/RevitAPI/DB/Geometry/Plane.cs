// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Unlike Revit, which throws when the basis vectors given to CreateByOriginAndBasis are not
    /// perpendicular unit vectors, this stub normalizes any basisX and basisY and takes their cross
    /// product as the normal, without checking that they are perpendicular.
    /// </summary>
    public class Plane : Surface
    {
        private Plane(XYZ origin, XYZ xVec, XYZ yVec, XYZ normal)
        {
            Origin = origin;
            XVec = xVec;
            YVec = yVec;
            Normal = normal;
        }

        public XYZ Origin { get; }

        public XYZ XVec { get; }

        public XYZ YVec { get; }

        public XYZ Normal { get; }

        public static Plane CreateByNormalAndOrigin(XYZ normal, XYZ origin)
        {
            XYZ n = normal.Normalize();
            XYZ seed = System.Math.Abs(n.Z) < 0.9 ? XYZ.BasisZ : XYZ.BasisX;
            XYZ x = seed.CrossProduct(n).Normalize();
            if (n.IsAlmostEqualTo(XYZ.BasisZ))
            {
                x = XYZ.BasisX;
            }

            return new Plane(origin, x, n.CrossProduct(x).Normalize(), n);
        }

        public static Plane CreateByOriginAndBasis(XYZ origin, XYZ basisX, XYZ basisY) =>
            new Plane(origin, basisX.Normalize(), basisY.Normalize(), basisX.CrossProduct(basisY).Normalize());

        public static Plane CreateByThreePoints(XYZ point1, XYZ point2, XYZ point3)
        {
            XYZ x = point2.Subtract(point1).Normalize();
            XYZ n = x.CrossProduct(point3.Subtract(point1)).Normalize();
            return new Plane(point1, x, n.CrossProduct(x), n);
        }

        /// <summary>The signed distance of a point from the plane and its (u, v) on it.</summary>
        public override void Project(XYZ point, out UV uv, out double distance)
        {
            XYZ d = point.Subtract(Origin);
            uv = new UV(d.DotProduct(XVec), d.DotProduct(YVec));
            distance = d.DotProduct(Normal);
        }
    }

    public abstract class Surface : GeometryObject
    {
        public abstract void Project(XYZ point, out UV uv, out double distance);
    }
}
