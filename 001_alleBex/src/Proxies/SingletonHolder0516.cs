/*
 * Creates a new empty dictionary from DWF image quality values to strings on each call.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class SingletonHolder0516
    {
        internal static Dictionary<DWFImageQuality, string> Get() => new Dictionary<DWFImageQuality, string>();
    }
}
