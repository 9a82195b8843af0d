using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class SingletonHolder0389
    {
        internal static void Add(Dictionary<SolidGeometry, string> dictionary, SolidGeometry key, string value) => dictionary.Add(key, value);
    }
}
