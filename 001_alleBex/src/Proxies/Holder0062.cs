/*
 * Fetches the ancillary usage list of a Revit fabrication part. Both methods make the identical
 * call, so either can be used.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0062
    {
        internal static IList<FabricationAncillaryUsage> Invoke(FabricationPart part) => part.GetPartAncillaryUsage();

        internal static IList<FabricationAncillaryUsage> GetPartAncillaryUsage(FabricationPart part) => part.GetPartAncillaryUsage();
    }
}
