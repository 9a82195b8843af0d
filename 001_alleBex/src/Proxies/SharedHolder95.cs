/*
 * Adds a DWFImageQuality-to-string entry to the dictionary. A key already present makes Add throw
 * ArgumentException.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class SharedHolder95
    {
        internal static void Add(Dictionary<DWFImageQuality, string> dictionary, DWFImageQuality key, string value) => dictionary.Add(key, value);
    }
}
