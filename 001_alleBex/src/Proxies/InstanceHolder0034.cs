/*
 * Reads a Revit document's PathName; Invoke and Call return that same property.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0034
    {
        internal static string Invoke(Document document) => document.PathName;

        internal static string Call(Document document) => document.PathName;
    }
}
