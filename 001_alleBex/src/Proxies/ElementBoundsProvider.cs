/*
 * Both methods get an element's bounding box in a view; a null view yields the model bounding box.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementBoundsProvider
    {
        internal static BoundingBoxXYZ Invoke(Element element, View view) => element.get_BoundingBox(view);

        internal static BoundingBoxXYZ Call(Element element, View view) => element.get_BoundingBox(view);
    }
}
