/*
 * Adds a coordinates-to-name entry; Dictionary.Add throws ArgumentException when the key is
 * already present.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class YonderSlot
    {
        internal static void Add(Dictionary<NavisworksCoordinates, string> dictionary, NavisworksCoordinates key, string value) => dictionary.Add(key, value);
    }
}
