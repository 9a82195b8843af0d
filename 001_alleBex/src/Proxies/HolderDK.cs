/*
 * Returns the RoutingResources.TrimExtendStartElementsPrompt string as it is, doing no other work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderDK
    {
        internal static string Get() => RoutingResources.TrimExtendStartElementsPrompt;
    }
}
