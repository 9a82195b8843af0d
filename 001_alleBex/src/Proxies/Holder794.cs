/*
 * Returns the Support string from FabricationPatternResources without changing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder794
    {
        internal static string Invoke() => FabricationPatternResources.Support;
    }
}
