/*
 * Casts an element to Dimension, giving null for other element kinds.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DimensionCaster
    {
        internal static Dimension AsDimension(Element element) => element as Dimension;
    }
}
