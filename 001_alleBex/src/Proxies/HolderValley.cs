/*
 * Reads the SkipTrace flag of a PlacementContext and returns it as it is.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderValley
    {
        internal static bool Call(PlacementContext placement) => placement.SkipTrace;
    }
}
