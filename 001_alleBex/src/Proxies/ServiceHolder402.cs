/*
 * Call and Get both create an unstarted TransactionGroup with the given name; callers must Start
 * it, then Assimilate or RollBack it.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ServiceHolder402
    {
        internal static TransactionGroup Call(Document document, string name) => new TransactionGroup(document, name);

        internal static TransactionGroup Get(Document document, string name) => new TransactionGroup(document, name);
    }
}
