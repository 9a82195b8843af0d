/*
 * Adds one export unit and its text to the dictionary; adding a key already present throws
 * ArgumentException, so each unit may be added once.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class UnpackerCore
    {
        internal static void Add(Dictionary<ExportUnit, string> dictionary, ExportUnit key, string value) => dictionary.Add(key, value);
    }
}
