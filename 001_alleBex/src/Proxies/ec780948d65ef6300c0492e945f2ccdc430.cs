using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ec780948d65ef6300c0492e945f2ccdc430
    {
        internal static string Get() => RoutingResources.AncillaryUsagePartColumn;
    }
}
