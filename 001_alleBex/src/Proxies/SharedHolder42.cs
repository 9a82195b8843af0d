/*
 * Returns the fabrication dimension definitions that Revit reports for a FabricationPart.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedHolder42
    {
        internal static IList<FabricationDimensionDefinition> Invoke(FabricationPart part) => part.GetDimensions();
    }
}
