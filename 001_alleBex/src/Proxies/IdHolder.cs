/*
 * Reads the Revit Element that a DuctSegment exposes through its Element property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class IdHolder
    {
        internal static Element Call(DuctSegment segment) => segment.Element;
    }
}
