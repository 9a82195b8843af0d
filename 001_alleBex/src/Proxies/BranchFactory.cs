/*
 * Reads the RouteTrace that a BranchRoute holds as its Branch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class BranchFactory
    {
        internal static RouteTrace Invoke(BranchRoute route) => route.Branch;
    }
}
