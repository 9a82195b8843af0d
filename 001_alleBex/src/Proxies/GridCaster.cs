/*
 * Casts an element to a Revit Grid, or returns null when it is not one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class GridCaster
    {
        internal static Grid AsGrid(Element element) => element as Grid;
    }
}
