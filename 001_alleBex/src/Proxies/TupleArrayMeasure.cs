/*
 * Returns the number of id and position pairs in the array, through its Length.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TupleArrayMeasure
    {
        internal static int GetPointCount((int id, XYZ pos)[] positions) => positions.Length;
    }
}
