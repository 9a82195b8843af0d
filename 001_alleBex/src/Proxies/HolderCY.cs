/*
 * Returns the FabricationPatternResources.Transition string as it is, doing no other work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderCY
    {
        internal static string Invoke() => FabricationPatternResources.Transition;
    }
}
