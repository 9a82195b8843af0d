/*
 * Adds a row to a DataTable's rows from column values given by position, and returns the new row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Data;

namespace alleBex
{
    internal static class InstanceHolder11813
    {
        internal static DataRow Add(DataRowCollection rows, object[] values) => rows.Add(values);
    }
}
