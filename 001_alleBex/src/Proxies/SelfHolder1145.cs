/*
 * Returns the current FabricationAncillaryUsage of an enumerator, which is valid only after
 * MoveNext has returned true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder1145
    {
        internal static FabricationAncillaryUsage GetCurrent(IEnumerator<FabricationAncillaryUsage> usages) => usages.Current;
    }
}
