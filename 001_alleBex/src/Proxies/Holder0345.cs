using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0345
    {
        internal static XYZ Invoke(XYZ first, XYZ second) => first.CrossProduct(second);

        internal static XYZ Apply(XYZ first, XYZ second) => first.CrossProduct(second);

        internal static XYZ Call(XYZ first, XYZ second) => first.CrossProduct(second);

        internal static XYZ ec2d74bf3d0b90b77cdf0b75d79b761a960(XYZ first, XYZ second) => first.CrossProduct(second);
    }
}
