/*
 * Assimilates a transaction group into one undo entry and returns its status. Both methods do the
 * same.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder067
    {
        internal static TransactionStatus Invoke(TransactionGroup group) => group.Assimilate();

        internal static TransactionStatus Create(TransactionGroup group) => group.Assimilate();
    }
}
