/*
 * Returns XYZ.BasisX, the unit vector (1, 0, 0) along the X axis.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ServiceHolder56
    {
        internal static XYZ Invoke() => XYZ.BasisX;
    }
}
