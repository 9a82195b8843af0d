/*
 * Returns the ConnectorSelection2DisplayName text held in the static RoutingResources class,
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder1132
    {
        internal static string Get() => RoutingResources.ConnectorSelection2DisplayName;
    }
}
