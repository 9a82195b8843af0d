/*
 * Adds a PropOverrideMode key and its string to a dictionary. A duplicate key throws
 * ArgumentException.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class Holder0505
    {
        internal static void Add(Dictionary<PropOverrideMode, string> dictionary, PropOverrideMode key, string value) => dictionary.Add(key, value);
    }
}
