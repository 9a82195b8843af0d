/*
 * Invoke and Call are identical: both return the fabrication part's ServiceName string.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SentinelHolder053
    {
        internal static string Invoke(FabricationPart part) => part.ServiceName;

        internal static string Call(FabricationPart part) => part.ServiceName;
    }
}
