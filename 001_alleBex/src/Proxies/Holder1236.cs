/*
 * Invoke and Call both break the link between two Revit connectors by disconnecting one from the
 * other.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder1236
    {
        internal static void Invoke(Connector connector, Connector other) => connector.DisconnectFrom(other);

        internal static void Call(Connector connector, Connector other) => connector.DisconnectFrom(other);
    }
}
