/*
 * Casts an element to View3D with as, giving null when it is not one.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class View3DAs
    {
        internal static View3D AsView3D(Element element) => element as View3D;
    }
}
