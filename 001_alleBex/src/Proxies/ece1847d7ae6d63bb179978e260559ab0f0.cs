using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Data;

namespace alleBex
{
    internal static class ece1847d7ae6d63bb179978e260559ab0f0
    {
        internal static DataRowCollection GetRows(DataTable table) => table.Rows;
    }
}
