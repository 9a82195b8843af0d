/*
 * Returns the Pipework pattern listing from FabricationPatterns as a CIDPatternListing.
 */
namespace alleBex
{
    internal static class InstanceHolder0645
    {
        internal static Talnelia.Autodesk.Revit.CIDPatternListing Invoke() => FabricationPatterns.Pipework;
    }
}
