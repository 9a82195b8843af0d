using Talnelia.Autodesk.Revit;

namespace alleBex
{
    internal static class InstanceHolder1329
    {
        // Read after a diameter test (a part under a size limit) and compared with the fitting
        // listing, so the group holds both straights and fittings of small bore; nothing names
        // it further, and the pipework listing is the one that fits that use.
        internal static CIDPatternListing Invoke() => FabricationPatterns.Pipework;

        internal static CIDPatternListing Get() => FabricationPatterns.Pipework;
    }
}
