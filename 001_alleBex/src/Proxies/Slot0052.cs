/*
 * Returns the normal vector of a planar face, from its FaceNormal.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Slot0052
    {
        internal static XYZ Get(PlanarFace face) => face.FaceNormal;
    }
}
