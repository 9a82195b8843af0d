using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Data;

namespace alleBex
{
    internal static class ec05d7e36ccb6ace2144a9a47646fa49860
    {
        internal static DataColumnCollection ec2d74bf3d0b90b77cdf0b75d79b761a960(DataTable table) => table.Columns;
    }
}
