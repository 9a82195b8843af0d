/*
 * Returns the RoutingResources.ConnectorSelection2HelpUrl string, a help link, unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0825
    {
        internal static string Get() => RoutingResources.ConnectorSelection2HelpUrl;
    }
}
