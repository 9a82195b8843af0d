/*
 * Reports the IsMidpointOfPart flag of a FabricationRouter.RouteResult without changing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderY
    {
        internal static bool Invoke(FabricationRouter.RouteResult result) => result.IsMidpointOfPart;
    }
}
