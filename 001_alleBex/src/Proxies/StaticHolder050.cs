/*
 * Returns the FabricationPatternResources.Fitting string each time it is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder050
    {
        internal static string Invoke() => FabricationPatternResources.Fitting;
    }
}
