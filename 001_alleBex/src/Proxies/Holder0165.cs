/*
 * Returns the Line of a branch route. Call, Invoke and Evaluate make the same read and can replace
 * each other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0165
    {
        internal static Line Call(BranchRoute route) => route.Line;

        internal static Line Invoke(BranchRoute route) => route.Line;

        internal static Line Evaluate(BranchRoute route) => route.Line;
    }
}
