/*
 * Creates a new, empty List of InsulatedSegment for the caller to fill.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class JsonSerializerHelper
    {
        internal static List<InsulatedSegment> Call() => new List<InsulatedSegment>();
    }
}
