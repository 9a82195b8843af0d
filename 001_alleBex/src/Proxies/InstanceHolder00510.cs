/*
 * Reads a connector's profile shape, such as round or rectangular; Invoke and Call return the same
 * value.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder00510
    {
        internal static ConnectorProfileType Invoke(Connector connector) => connector.Shape;

        internal static ConnectorProfileType Call(Connector connector) => connector.Shape;
    }
}
