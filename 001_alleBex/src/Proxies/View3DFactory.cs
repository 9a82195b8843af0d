/*
 * Creates an orthographic 3D view of an assembly instance through Revit's AssemblyViewUtils,
 * passing the view template and the isAssigned flag on unchanged.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class View3DFactory
    {
        internal static View3D Invoke(Document document, ElementId assemblyInstanceId, ElementId viewTemplateId, bool isAssigned) => AssemblyViewUtils.Create3DOrthographic(document, assemblyInstanceId, viewTemplateId, isAssigned);
    }
}
