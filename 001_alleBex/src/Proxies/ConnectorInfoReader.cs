/*
 * Gives the OpenConnectors list held by an ElementConnectorInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorInfoReader
    {
        internal static List<Connector> Invoke(ElementConnectorInfo info) => info.OpenConnectors;
    }
}
