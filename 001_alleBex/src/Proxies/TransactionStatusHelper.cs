/*
 * Commits the given Revit transaction and returns the TransactionStatus that Commit reports,
 * unchecked.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TransactionStatusHelper
    {
        internal static TransactionStatus Call(Transaction transaction) => transaction.Commit();
    }
}
