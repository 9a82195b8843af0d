/*
 * Returns the RoundDuctwork string from FabricationPatternResources on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0453
    {
        internal static string Invoke() => FabricationPatternResources.RoundDuctwork;
    }
}
