/*
 * Returns the reversed vector; for example, (1, 2, -3) becomes (-1, -2, 3). The seven methods
 * differ only in name, and because Revit's XYZ is immutable, none of them changes the input
 * vector.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder01311
    {
        internal static XYZ Invoke(XYZ vector) => vector.Negate();

        internal static XYZ Get(XYZ vector) => vector.Negate();

        internal static XYZ Create(XYZ vector) => vector.Negate();

        internal static XYZ Negate(XYZ vector) => vector.Negate();

        internal static XYZ Apply(XYZ vector) => vector.Negate();

        internal static XYZ Call(XYZ vector) => vector.Negate();

        internal static XYZ GetDirection(XYZ vector) => vector.Negate();
    }
}
