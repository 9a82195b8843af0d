/*
 * Commits a Revit transaction and returns the status that Revit reports for it.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class BriskNookHolder
    {
        internal static TransactionStatus Invoke(Transaction transaction) => transaction.Commit();
    }
}
