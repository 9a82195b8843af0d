/*
 * Reads the prompt text for trimming or extending end elements from the routing resources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder1129
    {
        internal static string Get() => RoutingResources.TrimExtendEndElementsPrompt;
    }
}
