/*
 * Returns the listing held in the static FabricationPatterns.Transition member. SelfHolder32 and
 * SelfInstanceHolder432 set other members of the same class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Talnelia.Autodesk.Revit;

namespace alleBex
{
    internal static class SelfInstanceHolder1242
    {
        internal static CIDPatternListing Create() => FabricationPatterns.Transition;
    }
}
