/*
 * Returns the RoutingResources.AlignmentFailedMessage string for the caller to show when needed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedHolder702
    {
        internal static string GetMessage() => RoutingResources.AlignmentFailedMessage;
    }
}
