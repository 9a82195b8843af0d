/*
 * Adds a fabrication part compare type and its string to a dictionary. Dictionary.Add throws if
 * the key is already present.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class SingletonHolder0902
    {
        internal static void Add(Dictionary<FabricationPartCompareType, string> dictionary, FabricationPartCompareType key, string value) => dictionary.Add(key, value);
    }
}
