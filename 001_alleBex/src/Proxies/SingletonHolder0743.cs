/*
 * Assigns a box-out placement definition to a line segment's BoxOut property.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class SingletonHolder0743
    {
        internal static void Invoke(LineSegment segment, BoxOutPlacementDefinition value) => segment.BoxOut = value;
    }
}
