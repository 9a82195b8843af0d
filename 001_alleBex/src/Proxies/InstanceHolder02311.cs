using Talnelia.Autodesk.Revit;

namespace alleBex
{
    internal static class InstanceHolder02311
    {
        // The supported parts are tested against the straights, this listing and the supports:
        // the fittings make up the rest of a run.
        internal static CIDPatternListing Get() => FabricationPatterns.Fitting;
    }
}
