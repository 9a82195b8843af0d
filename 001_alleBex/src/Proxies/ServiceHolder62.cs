/*
 * Returns the RoutingResources.TransitionNoTransitionCaption string for the caller to display or
 * format.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ServiceHolder62
    {
        internal static string Create() => RoutingResources.TransitionNoTransitionCaption;
    }
}
