/*
 * Returns the integer list that FabricationConfiguration.GetAllSpecifications produces for the
 * given fabrication part.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder06613
    {
        internal static IList<int> Invoke(FabricationConfiguration configuration, FabricationPart part) => configuration.GetAllSpecifications(part);
    }
}
