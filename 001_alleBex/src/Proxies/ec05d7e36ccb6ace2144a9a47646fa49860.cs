using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Data;

namespace alleBex
{
    internal static class ec05d7e36ccb6ace2144a9a47646fa49860
    {
        internal static DataColumnCollection GetColumns(DataTable table) => table.Columns;
    }
}
