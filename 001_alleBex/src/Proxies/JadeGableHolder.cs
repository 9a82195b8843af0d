/*
 * Creates a new, empty dictionary that maps each BranchRoute to an
 * AutoCouplingCommand.OpaqueDocument, giving each caller its own instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class JadeGableHolder
    {
        internal static Dictionary<BranchRoute, AutoCouplingCommand.OpaqueDocument> Invoke() => new Dictionary<BranchRoute, AutoCouplingCommand.OpaqueDocument>();
    }
}
