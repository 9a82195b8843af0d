/*
 * Adds a typed column to a table's column collection and returns it; a name already present throws
 * DuplicateNameException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Data;

namespace alleBex
{
    internal static class DuskyEmberHolder
    {
        internal static DataColumn Add(DataColumnCollection columns, string columnName, Type type) => columns.Add(columnName, type);
    }
}
