/*
 * Casts an element to Floor, yielding null when it is another type.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FloorCaster
    {
        internal static Floor As(Element element) => element as Floor;
    }
}
