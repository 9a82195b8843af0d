/*
 * Returns the X basis vector of a transform; Invoke and Apply are identical.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Anchor2
    {
        internal static XYZ Invoke(Transform transform) => transform.BasisX;

        internal static XYZ Apply(Transform transform) => transform.BasisX;
    }
}
