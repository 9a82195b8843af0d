/*
 * Returns the minimum corner of a transformed box, and both methods read the same property.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder11912
    {
        internal static XYZ Invoke(TransformedBox box) => box.Min;

        internal static XYZ Call(TransformedBox box) => box.Min;
    }
}
