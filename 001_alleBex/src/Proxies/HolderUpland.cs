/*
 * Returns the FabricationPatterns.Support pattern listing; Invoke and Get give the same value.
 */
namespace alleBex
{
    internal static class HolderUpland
    {
        internal static Talnelia.Autodesk.Revit.CIDPatternListing Invoke() => FabricationPatterns.Support;

        internal static Talnelia.Autodesk.Revit.CIDPatternListing Get() => FabricationPatterns.Support;
    }
}
