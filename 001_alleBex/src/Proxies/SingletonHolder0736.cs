/*
 * Fetches a fabrication part's ancillary value by passing all five arguments unchanged to
 * API.GetFabAncillaryValue.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Integration;

namespace alleBex
{
    internal static class SingletonHolder0736
    {
        /// <summary>
        /// Call and GetFabAncillaryValue have identical bodies. The caller's display flag and
        /// default value go straight to the API method.
        /// </summary>
        internal static string Call(FabricationPart part, FabricationAncillaryUsage usage, string specialNameKey, bool useDisplayValue, string defaultValue) => API.GetFabAncillaryValue(part, usage, specialNameKey, useDisplayValue, defaultValue);

        internal static string GetFabAncillaryValue(FabricationPart part, FabricationAncillaryUsage usage, string specialNameKey, bool useDisplayValue, string defaultValue) => API.GetFabAncillaryValue(part, usage, specialNameKey, useDisplayValue, defaultValue);
    }
}
