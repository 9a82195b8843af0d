/*
 * Adds an ancillary type with its text to a dictionary; a key already present throws
 * ArgumentException.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class DuskyLedgerHolder
    {
        internal static void Add(Dictionary<FabricationAncillaryType, string> dictionary, FabricationAncillaryType key, string value) => dictionary.Add(key, value);
    }
}
