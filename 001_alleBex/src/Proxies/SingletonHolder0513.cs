/*
 * Adds a label for an ACADVersion key to the dictionary. Dictionary.Add throws ArgumentException
 * if the key is already present.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class SingletonHolder0513
    {
        internal static void Add(Dictionary<ACADVersion, string> dictionary, ACADVersion key, string value) => dictionary.Add(key, value);
    }
}
