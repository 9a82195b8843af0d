using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class InstanceHolder02510
    {
        /// <summary>
        /// Dictionary.Add throws ArgumentException when the version is already present.
        /// </summary>
        internal static void Add(Dictionary<IFCVersion, string> dictionary, IFCVersion key, string value) => dictionary.Add(key, value);
    }
}
