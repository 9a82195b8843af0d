/*
 * Gives an empty connector sequence on each read, so callers can enumerate it without checking for
 * null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorEnumerableHolder
    {
        internal static IEnumerable<Connector> Connectors => Enumerable.Empty<Connector>();
    }
}
