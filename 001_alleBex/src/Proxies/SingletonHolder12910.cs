/*
 * Creates a new, empty dictionary from fabrication ancillary usage type to string on every call.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class SingletonHolder12910
    {
        internal static Dictionary<FabricationAncillaryUsageType, string> Get() => new Dictionary<FabricationAncillaryUsageType, string>();
    }
}
