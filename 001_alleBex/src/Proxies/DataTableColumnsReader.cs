/*
 * Gives the column collection of a DataTable; adding or removing columns through it changes the
 * table's columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Data;

namespace alleBex
{
    internal static class DataTableColumnsReader
    {
        internal static DataColumnCollection GetColumns(DataTable table) => table.Columns;
    }
}
