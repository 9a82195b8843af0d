/*
 * Returns the BranchRouteBuilder exposed by the Traversal property of a RunLayout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder1083
    {
        internal static BranchRouteBuilder Invoke(RunLayout layout) => layout.Traversal;
    }
}
