/*
 * Returns the normal vector of a planar face.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FaceVectorAccessor
    {
        internal static XYZ Call(PlanarFace face) => face.FaceNormal;
    }
}
