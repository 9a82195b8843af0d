/*
 * Reads the Connectors array of a ConnectorGroups object; Call, Invoke and GetConnectors are three
 * names for that same property read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0184
    {
        internal static Connector[] Call(ConnectorGroups groups) => groups.Connectors;

        internal static Connector[] Invoke(ConnectorGroups groups) => groups.Connectors;

        internal static Connector[] GetConnectors(ConnectorGroups groups) => groups.Connectors;
    }
}
