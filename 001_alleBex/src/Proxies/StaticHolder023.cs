/*
 * Returns the sleeve placement definition attached to a line segment; Get and Invoke read the same
 * Definition property.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class StaticHolder023
    {
        internal static SleevePlacementDefinition Get(LineSegment segment) => segment.Definition;

        internal static SleevePlacementDefinition Invoke(LineSegment segment) => segment.Definition;
    }
}
