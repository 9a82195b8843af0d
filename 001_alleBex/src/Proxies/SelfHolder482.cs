/*
 * Reads the named column of a DataRow. The DataRow indexer throws ArgumentException when no column
 * has that name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Data;

namespace alleBex
{
    internal static class SelfHolder482
    {
        internal static object GetValue(DataRow row, string columnName) => row[columnName];
    }
}
