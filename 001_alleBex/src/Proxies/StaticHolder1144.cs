/*
 * Reads the integer Id of a Revit connector. The six methods are identical forwarders, so any of
 * them gives the same number for the same connector.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder1144
    {
        internal static int Call(Connector connector) => connector.Id;

        internal static int Get(Connector connector) => connector.Id;

        internal static int GetConnectorId(Connector connector) => connector.Id;

        internal static int GetId(Connector connector) => connector.Id;

        internal static int GetValue(Connector connector) => connector.Id;

        internal static int Invoke(Connector connector) => connector.Id;
    }
}
