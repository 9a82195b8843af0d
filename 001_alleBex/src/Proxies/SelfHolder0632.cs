/*
 * Returns the AngleSelectionHelpUrl string exposed by RoutingResources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder0632
    {
        internal static string GetValue() => RoutingResources.AngleSelectionHelpUrl;
    }
}
