/*
 * Returns FirstVector, an XYZ, from a BranchRouteBuilder.CachedValueType state object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ServiceHolder822
    {
        internal static XYZ Invoke(BranchRouteBuilder.CachedValueType state) => state.FirstVector;
    }
}
