/*
 * Opens the document at a file path, makes it the active one and returns its UI document.
 */
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class DocumentProxy
    {
        internal static UIDocument Invoke(UIApplication application, string filePath) => application.OpenAndActivateDocument(filePath);
    }
}
