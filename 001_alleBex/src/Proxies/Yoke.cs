/*
 * Returns the UV bounds of a planar patch; Invoke and GetConnector both do this.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Yoke
    {
        internal static BoundingBoxUV Invoke(PlanarPatch patch) => patch.Bounds;

        internal static BoundingBoxUV GetConnector(PlanarPatch patch) => patch.Bounds;
    }
}
