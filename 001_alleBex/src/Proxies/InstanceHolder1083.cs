/*
 * Adds an ACA object preference key with its text; adding a key that is already present throws
 * ArgumentException.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class InstanceHolder1083
    {
        internal static void Add(Dictionary<ACAObjectPreference, string> dictionary, ACAObjectPreference key, string value) => dictionary.Add(key, value);
    }
}
