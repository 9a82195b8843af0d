using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder1145
    {
        internal static FabricationAncillaryUsage ec2d74bf3d0b90b77cdf0b75d79b761a960(IEnumerator<FabricationAncillaryUsage> usages) => usages.Current;
    }
}
