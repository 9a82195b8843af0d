/*
 * Both methods return the Point of a route result as an XYZ, so either name yields the same
 * coordinates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder021
    {
        internal static XYZ Invoke(FabricationRouter.RouteResult result) => result.Point;

        internal static XYZ GetPoint(FabricationRouter.RouteResult result) => result.Point;
    }
}
