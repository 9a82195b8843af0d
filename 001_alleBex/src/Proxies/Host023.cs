/*
 * Starts a Revit transaction and hands back the TransactionStatus that Start reports.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Host023
    {
        internal static TransactionStatus Invoke(Transaction transaction) => transaction.Start();
    }
}
