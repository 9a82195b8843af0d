/*
 * Returns the SpoolDimensionalbleParts sequence of a fabrication router, typed as an enumerable of
 * FabricationPart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SpoolPartsSource
    {
        internal static IEnumerable<FabricationPart> GetParts(FabricationRouter router) => router.SpoolDimensionalbleParts;
    }
}
