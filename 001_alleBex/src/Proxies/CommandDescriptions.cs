/*
 * Supplies the AngleSelectionDisplayName text from the RoutingResources string resources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CommandDescriptions
    {
        internal static string GetValue() => RoutingResources.AngleSelectionDisplayName;
    }
}
