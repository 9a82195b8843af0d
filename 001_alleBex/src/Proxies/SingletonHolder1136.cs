/*
 * Maps a point through a Revit transform, so rotation and translation both apply; all three
 * methods are identical. With a translation of (10,0,0), the point (1,2,3) becomes (11,2,3).
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder1136
    {
        internal static XYZ Invoke(Transform transform, XYZ point) => transform.OfPoint(point);

        internal static XYZ Call(Transform transform, XYZ point) => transform.OfPoint(point);

        internal static XYZ OfPoint(Transform transform, XYZ point) => transform.OfPoint(point);
    }
}
