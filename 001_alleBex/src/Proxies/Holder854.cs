using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Sets the IsMidpointOfPart flag on the router's route result to the given value.
    /// </summary>
    internal static class Holder854
    {
        internal static void Call(FabricationRouter.RouteResult result, bool value) => result.IsMidpointOfPart = value;
    }
}
