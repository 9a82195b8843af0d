/*
 * Reads the Source collection of a sleeves LineSegment; Get and Invoke return that same property.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class InstanceHolder0125
    {
        internal static OpaqueCollection Get(LineSegment segment) => segment.Source;

        internal static OpaqueCollection Invoke(LineSegment segment) => segment.Source;
    }
}
