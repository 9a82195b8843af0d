/*
 * Makes a ConnectorType array of the given length, with each slot holding the enum's zero value; a
 * negative length throws.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorTypeArrayFactory
    {
        internal static ConnectorType[] NewArray(int length) => new ConnectorType[length];
    }
}
