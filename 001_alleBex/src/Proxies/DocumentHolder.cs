using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DocumentHolder
    {
        // No particular document: an updater requested for it is registered for every document.
        internal static readonly Document Instance;
    }
}
