/*
 * Reads an element's bounding box in a view; a null view gives the model box, and the result can
 * be null.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class BoundingBoxCompatibility
    {
        internal static BoundingBoxXYZ GetBoundingBox(Element element, View view) => element.get_BoundingBox(view);
    }
}
