using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ec36a2b9e0e383092774c8497a04a9e7da0
    {
        internal static string Get() => RoutingResources.AncillaryUsageNoRowsMessage;
    }
}
