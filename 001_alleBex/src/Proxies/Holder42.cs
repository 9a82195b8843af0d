/*
 * Both methods return the Fitting listing currently held by FabricationPatterns, so they reflect
 * any listing assigned to it earlier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Talnelia.Autodesk.Revit;

namespace alleBex
{
    internal static class Holder42
    {
        internal static CIDPatternListing Get() => FabricationPatterns.Fitting;

        internal static CIDPatternListing GetListing() => FabricationPatterns.Fitting;
    }
}
