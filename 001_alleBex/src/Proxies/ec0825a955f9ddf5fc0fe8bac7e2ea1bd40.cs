using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ec0825a955f9ddf5fc0fe8bac7e2ea1bd40
    {
        internal static string Get() => RoutingResources.AncillaryUsageInfoFormat;
    }
}
