/*
 * Reads Connector2 of a duct segment; Invoke and Apply are identical and return that same
 * connector property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder662
    {
        internal static Connector Invoke(DuctSegment segment) => segment.Connector2;

        internal static Connector Apply(DuctSegment segment) => segment.Connector2;
    }
}
