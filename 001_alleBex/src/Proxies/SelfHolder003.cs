using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder003
    {
        internal static XYZ Apply(XYZ vector) => vector.Normalize();

        internal static XYZ Call(XYZ vector) => vector.Normalize();

        internal static XYZ Invoke(XYZ vector) => vector.Normalize();

        internal static XYZ ec2d74bf3d0b90b77cdf0b75d79b761a960(XYZ vector) => vector.Normalize();
    }
}
