/*
 * Creates a new DataTable that starts with no columns and no rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Data;

namespace alleBex
{
    internal static class Kestrel4
    {
        internal static DataTable CreateDataTable() => new DataTable();
    }
}
