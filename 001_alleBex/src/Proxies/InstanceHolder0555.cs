using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0555
    {
        /// <summary>
        /// Reads the button text on every call; this class keeps no copy.
        /// </summary>
        internal static string GetAncillaryUsageButtonText() => RoutingResources.AncillaryUsageButtonText;
    }
}
