/*
 * Assigns the given collection to a line segment's Source, replacing what it held before.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class ElementSourceSetter
    {
        internal static void Invoke(LineSegment segment, OpaqueCollection value) => segment.Source = value;
    }
}
