using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0062
    {
        internal static IList<FabricationAncillaryUsage> Invoke(FabricationPart part) => part.GetPartAncillaryUsage();

        internal static IList<FabricationAncillaryUsage> ec2d74bf3d0b90b77cdf0b75d79b761a960(FabricationPart part) => part.GetPartAncillaryUsage();
    }
}
