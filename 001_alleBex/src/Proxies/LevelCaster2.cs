/*
 * Casts an element to Level; a non-Level throws InvalidCastException.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LevelCaster2
    {
        internal static Level Cast(Element element) => (Level)element;
    }
}
