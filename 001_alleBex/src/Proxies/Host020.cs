/*
 * Returns the AutoCouplingPickElementsPrompt string from RoutingResources, read again on every
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Host020
    {
        internal static string Invoke() => RoutingResources.AutoCouplingPickElementsPrompt;
    }
}
