/*
 * Starts a Revit transaction with the given name and returns the resulting TransactionStatus.
 * Invoke and Call are identical.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0843
    {
        internal static TransactionStatus Invoke(Transaction transaction, string name) => transaction.Start(name);

        internal static TransactionStatus Call(Transaction transaction, string name) => transaction.Start(name);
    }
}
