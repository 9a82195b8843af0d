using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder33
    {
        internal static object[] ec2d74bf3d0b90b77cdf0b75d79b761a960(List<object> values) => values.ToArray();
    }
}
