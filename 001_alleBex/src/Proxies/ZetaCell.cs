/*
 * Rolls back a transaction group, undoing the transactions committed inside it, and returns the
 * resulting status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ZetaCell
    {
        internal static TransactionStatus Invoke(TransactionGroup group) => group.RollBack();
    }
}
