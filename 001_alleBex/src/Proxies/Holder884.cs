using Talnelia.Autodesk.Revit;

namespace alleBex
{
    internal static class Holder884
    {
        // Read together with the in-line listing, for parts that are searched only when they
        // lead into the spool; nothing names this second group, and valves are the in-line parts
        // the fabrication patterns keep in a listing of their own, so the valve listing is taken.
        internal static CIDPatternListing Invoke() => FabricationPatterns.Valve;
    }
}
