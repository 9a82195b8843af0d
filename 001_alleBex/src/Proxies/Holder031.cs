/*
 * Returns the Revit document a task works on. Invoke and GetTaskDocument are identical.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder031
    {
        internal static Document Invoke(DocumentTask task) => task.TaskDocument;

        internal static Document GetTaskDocument(DocumentTask task) => task.TaskDocument;
    }
}
