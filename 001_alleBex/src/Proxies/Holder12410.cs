/*
 * Creates a fresh, empty dictionary on each call, mapping Revit export paper formats to strings.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class Holder12410
    {
        internal static Dictionary<ExportPaperFormat, string> Get() => new Dictionary<ExportPaperFormat, string>();
    }
}
