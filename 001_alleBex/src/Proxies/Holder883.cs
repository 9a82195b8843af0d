using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Returns the Weld string from FabricationPatternResources without changing it.
    /// </summary>
    internal static class Holder883
    {
        internal static string Invoke() => FabricationPatternResources.Weld;
    }
}
