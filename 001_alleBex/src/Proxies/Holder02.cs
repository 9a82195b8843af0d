using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Data;

namespace alleBex
{
    internal static class Holder02
    {
        internal static DataColumn ec2d74bf3d0b90b77cdf0b75d79b761a960(DataColumnCollection columns, string columnName) => columns.Add(columnName);
    }
}
