/*
 * Returns the PairBuilderConnectingMessage string held in RoutingResources, read again on each
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0092
    {
        internal static string Invoke() => RoutingResources.PairBuilderConnectingMessage;
    }
}
