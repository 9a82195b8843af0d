/*
 * Returns the FabricationPatternResources.Equipment string as it is, doing no other work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderK
    {
        internal static string Invoke() => FabricationPatternResources.Equipment;
    }
}
