/*
 * Creates an isometric 3D view in a document from a view family type id. InvokeStatic and Call
 * share one body.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder06611
    {
        internal static View3D InvokeStatic(Document document, ElementId viewFamilyTypeId) => View3D.CreateIsometric(document, viewFamilyTypeId);

        internal static View3D Call(Document document, ElementId viewFamilyTypeId) => View3D.CreateIsometric(document, viewFamilyTypeId);
    }
}
