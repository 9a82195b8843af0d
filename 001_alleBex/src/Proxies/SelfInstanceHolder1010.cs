/*
 * Creates a new, empty dictionary mapping Revit FabricationPartCompareType values to strings. Each
 * call returns a separate dictionary.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class SelfInstanceHolder1010
    {
        internal static Dictionary<FabricationPartCompareType, string> Get() => new Dictionary<FabricationPartCompareType, string>();
    }
}
