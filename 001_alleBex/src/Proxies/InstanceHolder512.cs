/*
 * Reads the Max point of a transformed box through two methods with identical bodies.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder512
    {
        internal static XYZ Invoke(TransformedBox box) => box.Max;

        internal static XYZ Call(TransformedBox box) => box.Max;
    }
}
