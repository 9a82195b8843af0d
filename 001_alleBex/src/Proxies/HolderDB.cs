/*
 * Reads the AssemblyInstanceId of a Revit Element, ElementId.InvalidElementId when it belongs to
 * no assembly; Invoke and Get match.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderDB
    {
        internal static ElementId Invoke(Element element) => element.AssemblyInstanceId;

        internal static ElementId Get(Element element) => element.AssemblyInstanceId;
    }
}
