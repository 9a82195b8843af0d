/*
 * Returns the RoutingResources.PairBuilderNoElbowMessage text as stored, without formatting it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0125
    {
        internal static string Invoke() => RoutingResources.PairBuilderNoElbowMessage;
    }
}
