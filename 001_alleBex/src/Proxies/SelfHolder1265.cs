/*
 * Reads one XYZ coordinate by index, where 0 is X, 1 is Y and 2 is Z.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder1265
    {
        internal static double Call(XYZ vector, int index) => vector[index];
    }
}
