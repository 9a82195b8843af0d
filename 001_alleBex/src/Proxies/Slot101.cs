/*
 * Adds a TextTreatment key with its string to the dictionary; a key that is already present throws
 * ArgumentException.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class Slot101
    {
        internal static void Add(Dictionary<TextTreatment, string> dictionary, TextTreatment key, string value) => dictionary.Add(key, value);
    }
}
