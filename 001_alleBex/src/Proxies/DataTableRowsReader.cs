/*
 * Gives the row collection of a DataTable, which is the live set of rows in that table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Data;

namespace alleBex
{
    internal static class DataTableRowsReader
    {
        internal static DataRowCollection GetRows(DataTable table) => table.Rows;
    }
}
