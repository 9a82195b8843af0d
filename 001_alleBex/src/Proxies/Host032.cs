/*
 * Fetches a fabrication part's hosted info; Invoke and Get make the identical GetHostedInfo call.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Host032
    {
        internal static FabricationHostedInfo Invoke(FabricationPart part) => part.GetHostedInfo();

        internal static FabricationHostedInfo Get(FabricationPart part) => part.GetHostedInfo();
    }
}
