/*
 * Starts the transaction group and returns the TransactionStatus Revit reports.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ScrollGutter
    {
        internal static TransactionStatus Invoke(TransactionGroup group) => group.Start();
    }
}
