/*
 * Returns the AngleTolerance string from FabricationPatternResources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Host038
    {
        internal static string Invoke() => FabricationPatternResources.AngleTolerance;
    }
}
