/*
 * Both methods scale the vector by the factor. For example, 2 times (1, 0, 3) gives (2, 0, 6).
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder753
    {
        internal static XYZ Invoke(double factor, XYZ vector) => factor * vector;

        internal static XYZ Call(double factor, XYZ vector) => factor * vector;
    }
}
