/*
 * Adds a string-typed column of the given name and returns it. A duplicate name throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Data;

namespace alleBex
{
    internal static class Holder02
    {
        internal static DataColumn Add(DataColumnCollection columns, string columnName) => columns.Add(columnName);
    }
}
