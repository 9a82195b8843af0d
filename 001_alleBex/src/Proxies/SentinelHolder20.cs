/*
 * Creates a new, empty dictionary that maps fabrication ancillary types to strings; each call
 * returns a separate instance.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class SentinelHolder20
    {
        internal static Dictionary<FabricationAncillaryType, string> Get() => new Dictionary<FabricationAncillaryType, string>();
    }
}
