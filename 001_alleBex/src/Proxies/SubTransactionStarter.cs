/*
 * Starts the given Revit sub-transaction and hands back the TransactionStatus that Start reports,
 * without checking it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SubTransactionStarter
    {
        internal static TransactionStatus Call(SubTransaction subTransaction) => subTransaction.Start();
    }
}
