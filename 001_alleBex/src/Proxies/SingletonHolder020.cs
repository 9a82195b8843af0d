/*
 * Returns the RoutingResources.TransitionMoveFailedCaption text without any formatting applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder020
    {
        internal static string Create() => RoutingResources.TransitionMoveFailedCaption;
    }
}
