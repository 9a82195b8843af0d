/*
 * Creates a new, empty dictionary that maps SolidGeometry keys to strings, for the caller to fill.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class Holder139
    {
        internal static Dictionary<SolidGeometry, string> Get() => new Dictionary<SolidGeometry, string>();
    }
}
