using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class SingletonHolder0069
    {
        internal static void Add(Dictionary<ExportPaperFormat, string> dictionary, ExportPaperFormat key, string value) => dictionary.Add(key, value);
    }
}
