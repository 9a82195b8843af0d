/*
 * Returns the host wrapper of a line segment; Get and Invoke read the same property.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class InstanceHolder08913
    {
        internal static ElementWrapper Get(LineSegment segment) => segment.Host;

        internal static ElementWrapper Invoke(LineSegment segment) => segment.Host;
    }
}
