/*
 * Assigns the given XYZ to the Point of a FabricationRouter.RouteResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder009
    {
        internal static void Invoke(FabricationRouter.RouteResult result, XYZ point) => result.Point = point;
    }
}
