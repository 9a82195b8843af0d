/*
 * Reads the DimensionTypeId held by a FabricationRouter and returns it unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderXrayFour
    {
        internal static ElementId Invoke(FabricationRouter router) => router.DimensionTypeId;
    }
}
