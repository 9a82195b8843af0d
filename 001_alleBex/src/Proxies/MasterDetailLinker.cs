/*
 * Returns the Transform of a TransformedBox; Call and Invoke return the same.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class MasterDetailLinker
    {
        internal static Transform Call(TransformedBox box) => box.Transform;

        internal static Transform Invoke(TransformedBox box) => box.Transform;
    }
}
