/*
 * Returns the builder's InitialDirection, which is typed as a Revit Connector.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class VioletSlot
    {
        internal static Connector Call(BranchRouteBuilder builder) => builder.InitialDirection;
    }
}
