/*
 * True only when the current document is a project, not a family; null gives false.
 */
namespace alleBex
{
    internal static class ProxyFiles
    {
        internal static bool IsAnyProjectReady => DocumentProvider.Document is Autodesk.Revit.DB.Document document && !document.IsFamilyDocument;
    }
}
