/*
 * Forwards the UI application, document and main window from DocumentProvider; the two properties
 * read DocumentProvider again on every access.
 */
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class RevitContext
    {
        internal static UIApplication Call() => DocumentProvider.UIApplication;

        internal static Document Document => DocumentProvider.Document;

        internal static IWin32Window MainWindow => DocumentProvider.MainWindow;
    }
}
