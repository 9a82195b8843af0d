/*
 * Adds a view type and its string to a dictionary; adding a view type that is already present
 * throws ArgumentException.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class InstanceHolder00812
    {
        internal static void Add(Dictionary<ViewType, string> dictionary, ViewType key, string value) => dictionary.Add(key, value);
    }
}
