/*
 * Returns the InitialPickLine, a Revit Line, stored on a BranchRouteBuilder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedHolder432
    {
        internal static Line Invoke(BranchRouteBuilder builder) => builder.InitialPickLine;
    }
}
