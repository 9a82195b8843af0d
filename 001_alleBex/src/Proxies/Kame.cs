using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Kame
    {
        internal static Transform ec2d74bf3d0b90b77cdf0b75d79b761a960(Instance instance) => instance.GetTotalTransform();

        internal static Transform Get(Instance instance) => instance.GetTotalTransform();
    }
}
