/*
 * Adds a text value for a PartCutType key to the given dictionary. Adding a key that is already
 * present throws ArgumentException, so each cut type can be entered only once.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class Config
    {
        internal static void Add(Dictionary<Talnelia.Autodesk.Revit.PublicDefinitions.PartCutType, string> dictionary, Talnelia.Autodesk.Revit.PublicDefinitions.PartCutType key, string value) => dictionary.Add(key, value);
    }
}
