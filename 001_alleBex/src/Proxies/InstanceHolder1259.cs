/*
 * Returns the planar face recorded as the start face of a line segment, and both methods read the
 * same property.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class InstanceHolder1259
    {
        internal static PlanarFace Get(LineSegment segment) => segment.StartFace;

        internal static PlanarFace Invoke(LineSegment segment) => segment.StartFace;
    }
}
