/*
 * Creates a new, empty dictionary keyed by ExportColorMode on every call, so no two callers share
 * one.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class SingletonHolder95
    {
        internal static Dictionary<ExportColorMode, string> Get() => new Dictionary<ExportColorMode, string>();
    }
}
