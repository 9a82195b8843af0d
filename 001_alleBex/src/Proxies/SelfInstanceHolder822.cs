/*
 * Creates a new BranchRouteBuilder.DelegateCache with its parameterless constructor on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder822
    {
        internal static BranchRouteBuilder.DelegateCache Call() => new BranchRouteBuilder.DelegateCache();
    }
}
