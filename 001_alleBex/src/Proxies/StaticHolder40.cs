/*
 * Creates a new, empty list of BranchRoute lists on every call, so nothing is shared between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder40
    {
        internal static List<List<BranchRoute>> Call() => new List<List<BranchRoute>>();
    }
}
