/*
 * Both methods return the ReferenceLine of a route result, so either name gives the same Line for
 * the same result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class RouteLineAccessor
    {
        internal static Line Invoke(FabricationRouter.RouteResult result) => result.ReferenceLine;

        internal static Line Call(FabricationRouter.RouteResult result) => result.ReferenceLine;
    }
}
