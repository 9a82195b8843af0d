/*
 * Gives the SpoolManagerBase.DocumentSpoolCacheLookup setting. Its value maps a string key to
 * entries keyed by ElementId, and each entry holds three strings and a set of element ids.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace alleBex
{
    internal static class Compass
    {
        internal static Setting<Dictionary<string, Dictionary<ElementId, (string, string, string, HashSet<ElementId>)>>> Get() => SpoolManagerBase.DocumentSpoolCacheLookup;
    }
}
