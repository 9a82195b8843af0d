/*
 * Replaces the static FabricationPatterns.PTrap listing. Every later reader of that shared field
 * sees the new value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Talnelia.Autodesk.Revit;

namespace alleBex
{
    internal static class SharedHolder38
    {
        internal static void Invoke(CIDPatternListing listing) => FabricationPatterns.PTrap = listing;
    }
}
