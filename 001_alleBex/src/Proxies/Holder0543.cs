using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0543
    {
        internal static (Element element, RevitLinkInstance revitLink)[] ec2d74bf3d0b90b77cdf0b75d79b761a960(List<(Element element, RevitLinkInstance revitLink)> pairs) => pairs.ToArray();
    }
}
