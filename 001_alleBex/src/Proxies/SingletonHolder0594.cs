/*
 * Creates a new empty dictionary from ACADVersion values to strings on each call.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class SingletonHolder0594
    {
        internal static Dictionary<ACADVersion, string> Get() => new Dictionary<ACADVersion, string>();
    }
}
