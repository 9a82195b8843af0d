/*
 * Looks up a workset in the workset table by its GUID.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Glacier3
    {
        internal static Workset Call(WorksetTable table, Guid guid) => table.GetWorkset(guid);
    }
}
