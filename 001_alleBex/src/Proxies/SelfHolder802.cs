/*
 * Returns the BranchRouteBuilder held in the Traversal member of the given AutoCouplingCommand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder802
    {
        internal static BranchRouteBuilder Invoke(AutoCouplingCommand command) => command.Traversal;
    }
}
