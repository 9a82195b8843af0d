/*
 * Returns the connector at a zero-based position in a connector list.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DefaultHolder91
    {
        internal static Connector Invoke(IList<Connector> connectors, int index) => connectors[index];
    }
}
