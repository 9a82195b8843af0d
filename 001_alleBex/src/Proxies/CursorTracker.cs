/*
 * Supplies the AngleSelectionButtonText text from the RoutingResources string resources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CursorTracker
    {
        internal static string GetValue() => RoutingResources.AngleSelectionButtonText;
    }
}
