using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder094
    {
        internal static bool Call(Element element) => element.Pinned;

        internal static bool Invoke(Element element) => element.Pinned;

        internal static bool ec2d74bf3d0b90b77cdf0b75d79b761a960(Element element) => element.Pinned;
    }
}
