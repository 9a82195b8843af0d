/*
 * Returns the CornerPointNotNearEndMessage text from RoutingResources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ChannelRouter
    {
        internal static string Invoke() => RoutingResources.CornerPointNotNearEndMessage;
    }
}
