using Talnelia.Autodesk.Revit;

namespace alleBex
{
    internal static class Invoice
    {
        // The run walk passes fittings and straights; nothing names this third group, and the
        // parts that join straights and fittings along a run are the welds and couplings, so the
        // weld listing is taken.
        internal static CIDPatternListing GetListing() => FabricationPatterns.Weld;
    }
}
