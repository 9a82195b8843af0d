/*
 * Adds a usage type and its text to a dictionary; Dictionary.Add throws ArgumentException when
 * that usage type is already a key.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class Falcon3
    {
        internal static void Add(Dictionary<FabricationAncillaryUsageType, string> dictionary, FabricationAncillaryUsageType key, string value) => dictionary.Add(key, value);
    }
}
