/*
 * Sets the planar face recorded as the end face of a line segment.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class InstanceHolder12413
    {
        internal static void Invoke(LineSegment segment, PlanarFace value) => segment.EndFace = value;
    }
}
