/*
 * Asks whether a fabrication part's end length at the given connector may be adjusted.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HostConnectorMatcher
    {
        internal static bool Invoke(FabricationPart part, Connector connector) => part.CanAdjustEndLength(connector);
    }
}
