/*
 * Creates a Transaction on the document that has not been started yet, and Call and Get are
 * identical. The caller must Start it before making changes.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0133
    {
        internal static Transaction Call(Document document, string name) => new Transaction(document, name);

        internal static Transaction Get(Document document, string name) => new Transaction(document, name);
    }
}
