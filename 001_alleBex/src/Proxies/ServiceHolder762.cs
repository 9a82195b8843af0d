/*
 * Returns the RoutingResources.PairBuilderElbowFailedFormat string for the caller to format and
 * show.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ServiceHolder762
    {
        internal static string Invoke() => RoutingResources.PairBuilderElbowFailedFormat;
    }
}
