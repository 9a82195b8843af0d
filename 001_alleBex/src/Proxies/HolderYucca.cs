/*
 * Gets an Element's geometry for the given Options; Invoke and Call match, and Revit returns null
 * for an element with no geometry.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderYucca
    {
        internal static GeometryElement Invoke(Element element, Options options) => element.get_Geometry(options);

        internal static GeometryElement Call(Element element, Options options) => element.get_Geometry(options);
    }
}
