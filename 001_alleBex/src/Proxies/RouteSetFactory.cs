/*
 * Creates an empty HashSet of BranchRoute, where duplicates are judged by BranchRoute's default
 * equality.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class RouteSetFactory
    {
        internal static HashSet<BranchRoute> Call() => new HashSet<BranchRoute>();
    }
}
