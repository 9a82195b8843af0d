/*
 * Returns a planar face's normal vector; Invoke, Call and Get are identical ways of reading
 * FaceNormal.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class NetworkProbe
    {
        internal static XYZ Invoke(PlanarFace face) => face.FaceNormal;

        internal static XYZ Call(PlanarFace face) => face.FaceNormal;

        internal static XYZ Get(PlanarFace face) => face.FaceNormal;
    }
}
