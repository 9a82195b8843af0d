using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Zephyr
    {
        // The active view cannot change while a transaction is open on the document.
        internal static bool Call(Document document) => document.IsModifiable;
    }
}
