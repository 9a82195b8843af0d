/*
 * Builds a Revit plane from an origin and two basis vectors; all three methods do the same.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Bramble3
    {
        /// <summary>
        /// Revit expects the two basis vectors to be unit length and perpendicular to each other.
        /// </summary>
        internal static Plane Invoke(XYZ origin, XYZ basisX, XYZ basisY) => Plane.CreateByOriginAndBasis(origin, basisX, basisY);

        internal static Plane Create(XYZ origin, XYZ basisX, XYZ basisY) => Plane.CreateByOriginAndBasis(origin, basisX, basisY);

        internal static Plane Get(XYZ origin, XYZ basisX, XYZ basisY) => Plane.CreateByOriginAndBasis(origin, basisX, basisY);
    }
}
