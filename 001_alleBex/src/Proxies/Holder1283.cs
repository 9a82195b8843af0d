/*
 * Assigns the given branch route builder to the auto-coupling command's Traversal property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder1283
    {
        internal static void Invoke(AutoCouplingCommand command, BranchRouteBuilder builder) => command.Traversal = builder;
    }
}
