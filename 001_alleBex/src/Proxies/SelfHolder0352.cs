/*
 * Returns the Connector array exposed by EndConnectors on the given ConnectorGroups object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder0352
    {
        internal static Connector[] Invoke(ConnectorGroups groups) => groups.EndConnectors;
    }
}
