/*
 * Appends one array of part ElementIds to the dimensions list as a single entry, keeping earlier
 * entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderMike
    {
        internal static void AddDimension(List<ElementId[]> dimensions, ElementId[] partIds) => dimensions.Add(partIds);
    }
}
