/*
 * Both methods create a new, empty List<BranchRoute> on each call. Callers therefore get separate
 * lists that they can fill independently.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedHolder072
    {
        internal static List<BranchRoute> Call() => new List<BranchRoute>();

        internal static List<BranchRoute> Invoke() => new List<BranchRoute>();
    }
}
