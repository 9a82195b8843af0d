/*
 * Sets the Host of a sleeve line segment to the given element wrapper.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class PlacementStateSetter
    {
        internal static void Invoke(LineSegment segment, ElementWrapper value) => segment.Host = value;
    }
}
