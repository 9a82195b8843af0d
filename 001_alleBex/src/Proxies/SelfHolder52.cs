/*
 * Sets the CornerConnector of the given DuctSegment to the supplied Revit Connector, replacing any
 * earlier value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder52
    {
        internal static void Invoke(DuctSegment segment, Connector connector) => segment.CornerConnector = connector;
    }
}
