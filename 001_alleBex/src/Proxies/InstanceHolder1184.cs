/*
 * Installs the predicate that a branch route builder stores as its traversal filter, replacing any
 * earlier one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder1184
    {
        internal static void Invoke(BranchRouteBuilder builder, Func<Element, bool> filter) => builder.TraverseFilter = filter;
    }
}
