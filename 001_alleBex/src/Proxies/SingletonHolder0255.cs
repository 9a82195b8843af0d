/*
 * Returns the Document held by the given spool command.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0255
    {
        internal static Document Invoke(SpoolCommandBase command) => command.Document;
    }
}
