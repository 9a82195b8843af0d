/*
 * Returns the length of an array of face-and-point pairs as a long.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ValueTupleArrayLength
    {
        internal static long GetLength((PlanarFace, XYZ)[] pairs) => pairs.LongLength;
    }
}
