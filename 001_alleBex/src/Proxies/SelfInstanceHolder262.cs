/*
 * Adds a text entry for an assembly detail view orientation to the dictionary. Dictionary.Add
 * throws ArgumentException when that orientation is already a key.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class SelfInstanceHolder262
    {
        internal static void Add(Dictionary<AssemblyDetailViewOrientation, string> dictionary, AssemblyDetailViewOrientation key, string value) => dictionary.Add(key, value);
    }
}
