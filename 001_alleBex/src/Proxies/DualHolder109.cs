/*
 * Rolls back a subtransaction, undoing its changes, and returns the status Revit reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DualHolder109
    {
        internal static TransactionStatus Call(SubTransaction subTransaction) => subTransaction.RollBack();
    }
}
