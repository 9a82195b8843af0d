/*
 * Casts an element to an element type, giving null for any other element.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementTypeCaster2
    {
        internal static ElementType AsElementType(Element element) => element as ElementType;
    }
}
