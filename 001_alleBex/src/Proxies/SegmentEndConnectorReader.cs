/*
 * Returns the second connector, Connector2, held by the given insulated segment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SegmentEndConnectorReader
    {
        internal static Connector Call(InsulatedSegment segment) => segment.Connector2;
    }
}
