/*
 * Returns how many rows a DataRowCollection holds, counting rows that are marked deleted but not
 * yet accepted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Data;

namespace alleBex
{
    internal static class InstanceHolder0163
    {
        internal static int GetCount(DataRowCollection rows) => rows.Count;
    }
}
