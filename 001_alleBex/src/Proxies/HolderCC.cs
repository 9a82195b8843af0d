/*
 * Asks a FabricationServiceButton whether it contains the given FabricationPartType and returns
 * its boolean answer unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderCC
    {
        internal static bool Invoke(FabricationServiceButton button, FabricationPartType partType) => button.ContainsFabricationPartType(partType);
    }
}
