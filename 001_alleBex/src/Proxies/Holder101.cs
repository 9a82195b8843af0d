/*
 * Reads the builder's IncludeInsulation flag and returns its current true or false value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder101
    {
        internal static bool Call(BranchRouteBuilder builder) => builder.IncludeInsulation;
    }
}
