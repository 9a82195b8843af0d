using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder992
    {
        internal static void ec2d74bf3d0b90b77cdf0b75d79b761a960(List<object> values, object value) => values.Add(value);
    }
}
