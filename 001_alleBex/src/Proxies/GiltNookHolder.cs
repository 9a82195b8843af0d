/*
 * Supplies the TransitionPickConnectorPrompt string from RoutingResources each time it is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class GiltNookHolder
    {
        internal static string Create() => RoutingResources.TransitionPickConnectorPrompt;
    }
}
