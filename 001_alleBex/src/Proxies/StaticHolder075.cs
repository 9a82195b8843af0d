/*
 * Adds a color depth type and its string to a dictionary; Dictionary.Add throws ArgumentException
 * if the key is already present.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class StaticHolder075
    {
        internal static void Add(Dictionary<ColorDepthType, string> dictionary, ColorDepthType key, string value) => dictionary.Add(key, value);
    }
}
