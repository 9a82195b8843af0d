/*
 * Opens the file at filePath through the Revit Application's OpenDocumentFile and returns the
 * resulting Document.
 */
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderAlphaThree
    {
        internal static Document Invoke(Application application, string filePath) => application.OpenDocumentFile(filePath);
    }
}
