using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ec960c684eb8d0b91ee6b96478670987010
    {
        internal static string eca1be15dda8420c2373091f2099d2567d0() => RoutingResources.AncillaryUsageSelectedFormat;
    }
}
