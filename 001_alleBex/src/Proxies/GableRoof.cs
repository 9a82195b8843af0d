/*
 * Sets whether the branch route builder includes partial elements, through its
 * IncludePartialElements flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class GableRoof
    {
        internal static void Invoke(BranchRouteBuilder builder, bool enabled) => builder.IncludePartialElements = enabled;
    }
}
