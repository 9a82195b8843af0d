/*
 * Five methods, Invoke, Apply, Call, Get and GetOrigin, each return the Origin point of the given
 * Revit Connector. They differ only in name, so a caller may use any of them.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder422
    {
        internal static XYZ Invoke(Connector connector) => connector.Origin;

        internal static XYZ Apply(Connector connector) => connector.Origin;

        internal static XYZ Call(Connector connector) => connector.Origin;

        internal static XYZ Get(Connector connector) => connector.Origin;

        internal static XYZ GetOrigin(Connector connector) => connector.Origin;
    }
}
