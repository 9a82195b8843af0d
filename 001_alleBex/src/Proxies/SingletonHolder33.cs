/*
 * Both methods return FabricationPatterns.Straight, so a caller gets the same pattern listing
 * whichever name it calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Talnelia.Autodesk.Revit;

namespace alleBex
{
    internal static class SingletonHolder33
    {
        internal static CIDPatternListing Get() => FabricationPatterns.Straight;

        internal static CIDPatternListing GetListing() => FabricationPatterns.Straight;
    }
}
