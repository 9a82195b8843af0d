using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder03111
    {
        /// <summary>
        /// Prompt text; resource lookup follows the current UI culture.
        /// </summary>
        internal static string GetAncillaryUsagePickPrompt() => RoutingResources.AncillaryUsagePickPrompt;
    }
}
