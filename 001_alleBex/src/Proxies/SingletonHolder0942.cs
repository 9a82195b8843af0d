/*
 * Closes a Revit document, first saving its changes when saveModified is true.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0942
    {
        internal static bool Invoke(Document document, bool saveModified) => document.Close(saveModified);
    }
}
