/*
 * Returns the InLine pattern listing from FabricationPatterns. Invoke, Get and GetListing each
 * read that same static member.
 */
using Talnelia.Autodesk.Revit;

namespace alleBex
{
    internal static class InstanceHolder0592
    {
        internal static CIDPatternListing Invoke() => FabricationPatterns.InLine;

        internal static CIDPatternListing Get() => FabricationPatterns.InLine;

        internal static CIDPatternListing GetListing() => FabricationPatterns.InLine;
    }
}
