/*
 * Adds a string key and value to the dictionary; Dictionary.Add throws ArgumentException if the
 * key is already present.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class Resolver2
    {
        internal static void Add(Dictionary<string, string> dictionary, string key, string value) => dictionary.Add(key, value);
    }
}
