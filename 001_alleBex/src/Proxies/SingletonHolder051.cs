/*
 * Returns the insulated segments of a branch route. Call, Invoke and Evaluate are identical and
 * read the same Elements property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder051
    {
        internal static InsulatedSegment[] Call(BranchRoute route) => route.Elements;

        internal static InsulatedSegment[] Invoke(BranchRoute route) => route.Elements;

        internal static InsulatedSegment[] Evaluate(BranchRoute route) => route.Elements;
    }
}
