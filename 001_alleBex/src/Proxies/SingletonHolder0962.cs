/*
 * Returns the routing resources' text for confirming a transition when connectors are linked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0962
    {
        internal static string Get() => RoutingResources.ConnectorLinkConfirmTransitionMessage;
    }
}
