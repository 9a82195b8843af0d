/*
 * Gets the material ids that the FabricationConfiguration allows for the given FabricationPart, as
 * a list of integers.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderRose
    {
        internal static IList<int> Invoke(FabricationConfiguration configuration, FabricationPart part) => configuration.GetAllMaterials(part);
    }
}
