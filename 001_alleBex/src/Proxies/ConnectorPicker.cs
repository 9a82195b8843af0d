/*
 * Gives the first connector, Connector1, of a duct segment. Both methods read the same property
 * and return the same connector.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorPicker
    {
        internal static Connector Invoke(DuctSegment segment) => segment.Connector1;

        internal static Connector Apply(DuctSegment segment) => segment.Connector1;
    }
}
