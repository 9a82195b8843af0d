/*
 * Returns the inverse of a Revit transform. Call and Invoke are identical.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder058
    {
        internal static Transform Call(Transform transform) => transform.Inverse;

        internal static Transform Invoke(Transform transform) => transform.Inverse;
    }
}
