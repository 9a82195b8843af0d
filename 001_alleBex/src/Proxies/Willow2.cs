/*
 * Returns the element's geometry object that the given reference points to.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Willow2
    {
        internal static GeometryObject Call(Element element, Reference reference) => element.GetGeometryObjectFromReference(reference);
    }
}
