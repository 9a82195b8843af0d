/*
 * Sets a BranchRouteBuilder's StopRunPredicate, replacing whatever delegate it held before, to a
 * test over an element array and one element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Host105
    {
        internal static void Call(BranchRouteBuilder builder, Func<Element[], Element, bool> predicate) => builder.StopRunPredicate = predicate;
    }
}
