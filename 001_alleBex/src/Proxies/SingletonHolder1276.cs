/*
 * Returns the Straight pattern listing from FabricationPatterns. Invoke and Get are identical.
 */
using Talnelia.Autodesk.Revit;

namespace alleBex
{
    internal static class SingletonHolder1276
    {
        internal static CIDPatternListing Invoke() => FabricationPatterns.Straight;

        internal static CIDPatternListing Get() => FabricationPatterns.Straight;
    }
}
