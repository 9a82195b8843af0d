/*
 * Adds a Navisworks parameter key with its text; Dictionary.Add throws ArgumentException when that
 * key is already present.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class InstanceHolder09410
    {
        internal static void Add(Dictionary<NavisworksParameters, string> dictionary, NavisworksParameters key, string value) => dictionary.Add(key, value);
    }
}
