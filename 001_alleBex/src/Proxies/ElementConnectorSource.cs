/*
 * Reads the corner connector of a duct segment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementConnectorSource
    {
        internal static Connector Invoke(DuctSegment segment) => segment.CornerConnector;
    }
}
