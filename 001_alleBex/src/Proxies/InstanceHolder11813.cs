using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Data;

namespace alleBex
{
    internal static class InstanceHolder11813
    {
        internal static DataRow ec2d74bf3d0b90b77cdf0b75d79b761a960(DataRowCollection rows, object[] values) => rows.Add(values);
    }
}
