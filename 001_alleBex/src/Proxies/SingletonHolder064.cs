/*
 * Adds a page orientation key and its string to a dictionary. Dictionary.Add throws on a duplicate
 * key.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class SingletonHolder064
    {
        internal static void Add(Dictionary<PageOrientationType, string> dictionary, PageOrientationType key, string value) => dictionary.Add(key, value);
    }
}
