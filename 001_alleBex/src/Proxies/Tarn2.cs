/*
 * Returns a new, empty dictionary keyed by IFCVersion; callers fill it with a string per version.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class Tarn2
    {
        internal static Dictionary<IFCVersion, string> Get() => new Dictionary<IFCVersion, string>();
    }
}
