using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ec960c684eb8d0b91ee6b96478670987010
    {
        internal static string Get() => RoutingResources.AncillaryUsageSelectedFormat;
    }
}
