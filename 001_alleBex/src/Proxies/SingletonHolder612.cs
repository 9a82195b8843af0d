/*
 * Returns the TransitionNoTransitionMessage string held in RoutingResources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder612
    {
        internal static string Create() => RoutingResources.TransitionNoTransitionMessage;
    }
}
