/*
 * Adds a raster quality label to the dictionary. Dictionary.Add throws ArgumentException when the
 * key is already present.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class SingletonHolder0045
    {
        internal static void Add(Dictionary<RasterQualityType, string> dictionary, RasterQualityType key, string value) => dictionary.Add(key, value);
    }
}
