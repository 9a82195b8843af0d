/*
 * Returns the SpacingInvalidRoundingMessage text from RoutingResources, read fresh on each call,
 * with no formatting applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InvalidRoundingMessageGetter
    {
        internal static string InvokeDirect() => RoutingResources.SpacingInvalidRoundingMessage;
    }
}
