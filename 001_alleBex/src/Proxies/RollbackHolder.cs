/*
 * Rolls back the transaction and returns the TransactionStatus Revit reports for it.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class RollbackHolder
    {
        internal static TransactionStatus Invoke(Transaction transaction) => transaction.RollBack();
    }
}
