/*
 * Gives the element id held as PartId in a FabricationRouter route result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CoralDune
    {
        internal static ElementId Call(FabricationRouter.RouteResult result) => result.PartId;
    }
}
