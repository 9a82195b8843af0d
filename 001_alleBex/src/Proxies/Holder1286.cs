/*
 * Returns the RoutingResources.AutoCouplingAbortedMessage string to its callers unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder1286
    {
        internal static string Invoke() => RoutingResources.AutoCouplingAbortedMessage;
    }
}
