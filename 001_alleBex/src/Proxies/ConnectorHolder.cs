using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorHolder
    {
        // The code passes it where it means no connector at all; it is never assigned.
        internal static readonly Connector Value;

        internal static Connector Invoke(ElementInfo info) => info.Far;
    }
}
