/*
 * Returns the Straight pattern listing from FabricationPatterns as a CIDPatternListing value.
 */
using Talnelia.Autodesk.Revit;

namespace alleBex
{
    internal static class StaticHolder904
    {
        internal static CIDPatternListing Invoke() => FabricationPatterns.Straight;
    }
}
