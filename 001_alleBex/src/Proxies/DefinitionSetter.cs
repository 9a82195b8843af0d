/*
 * Assigns a sleeve placement definition to a line segment.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class DefinitionSetter
    {
        internal static void Invoke(LineSegment segment, SleevePlacementDefinition value) => segment.Definition = value;
    }
}
