/*
 * Passes two connectors to RevitExtensions2.AreProfilesCompatible and returns its boolean result.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SentinelHolder017
    {
        internal static bool Invoke(Connector first, Connector second) => RevitExtensions2.AreProfilesCompatible(first, second);
    }
}
