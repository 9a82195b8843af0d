/*
 * Returns the Element that owns a Revit connector. Invoke, Call, Get, GetOwner and GetOwnerElement
 * all return connector.Owner, identically and without any extra checks.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder07012
    {
        internal static Element Invoke(Connector connector) => connector.Owner;

        internal static Element Call(Connector connector) => connector.Owner;

        internal static Element Get(Connector connector) => connector.Owner;

        internal static Element GetOwner(Connector connector) => connector.Owner;

        internal static Element GetOwnerElement(Connector connector) => connector.Owner;
    }
}
