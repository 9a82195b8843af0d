/*
 * Creates a new, not yet started Revit transaction on a document; callers must Start it and later
 * Commit or RollBack it. Invoke and Call are identical.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder1188
    {
        internal static Transaction Invoke(Document document) => new Transaction(document);

        internal static Transaction Call(Document document) => new Transaction(document);
    }
}
