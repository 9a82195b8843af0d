/*
 * Returns one end point of a Revit Curve, where index 0 is the start and 1 the end; Invoke and
 * Call match.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderAX
    {
        internal static XYZ Invoke(Curve curve, int index) => curve.GetEndPoint(index);

        internal static XYZ Call(Curve curve, int index) => curve.GetEndPoint(index);
    }
}
