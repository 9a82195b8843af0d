/*
 * Applies a transform's rotation and scale to a vector but ignores translation, so a translation
 * of (10,0,0) leaves (0,0,1) unchanged.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder12713
    {
        internal static XYZ Invoke(Transform transform, XYZ vector) => transform.OfVector(vector);

        internal static XYZ Call(Transform transform, XYZ vector) => transform.OfVector(vector);
    }
}
