/*
 * Sets the StartFace of a LineSegment to the given Revit PlanarFace.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class InstanceHolder07511
    {
        internal static void Invoke(LineSegment segment, PlanarFace value) => segment.StartFace = value;
    }
}
