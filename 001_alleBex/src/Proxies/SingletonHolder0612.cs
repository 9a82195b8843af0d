/*
 * Returns a transform's Y basis vector. Invoke, Call and Apply all have the same body.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0612
    {
        internal static XYZ Invoke(Transform transform) => transform.BasisY;

        internal static XYZ Call(Transform transform) => transform.BasisY;

        internal static XYZ Apply(Transform transform) => transform.BasisY;
    }
}
