/*
 * Returns the RoutingResources string ConnectorLinkCommandName exactly as stored, with no
 * formatting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder1272
    {
        internal static string Get() => RoutingResources.ConnectorLinkCommandName;
    }
}
