/*
 * Adds an ExportColorMode-to-string entry to the dictionary; a key that is already present throws
 * ArgumentException.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class Nozzle
    {
        internal static void Add(Dictionary<ExportColorMode, string> dictionary, ExportColorMode key, string value) => dictionary.Add(key, value);
    }
}
