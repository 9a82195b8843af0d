/*
 * Returns the FabricationPatternResources string Bend exactly as stored, with no formatting
 * applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder232
    {
        internal static string Invoke() => FabricationPatternResources.Bend;
    }
}
