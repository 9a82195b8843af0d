/*
 * Returns the string RoutingResources.FabricationConnectSourcePrompt; the other using directives
 * here are not needed by it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StatusBarModel
    {
        internal static string Get() => RoutingResources.FabricationConnectSourcePrompt;
    }
}
