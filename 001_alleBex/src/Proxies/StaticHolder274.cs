/*
 * Gets the Revit database document behind a UI document. The four methods are identical
 * forwarders, and each returns the UI document's Document property.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class StaticHolder274
    {
        internal static Document Invoke(UIDocument uiDocument) => uiDocument.Document;

        internal static Document Call(UIDocument uiDocument) => uiDocument.Document;

        internal static Document Get(UIDocument uiDocument) => uiDocument.Document;

        internal static Document GetDocument(UIDocument uiDocument) => uiDocument.Document;
    }
}
