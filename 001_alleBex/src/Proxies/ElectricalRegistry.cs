/*
 * Replaces the listing held in FabricationPatterns.Electrical with the given one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Talnelia.Autodesk.Revit;

namespace alleBex
{
    internal static class ElectricalRegistry
    {
        internal static void Invoke(CIDPatternListing listing) => FabricationPatterns.Electrical = listing;
    }
}
