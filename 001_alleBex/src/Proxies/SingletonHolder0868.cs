/*
 * Lists every fabrication service currently loaded in a fabrication configuration.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0868
    {
        internal static IList<FabricationService> Invoke(FabricationConfiguration configuration) => configuration.GetAllLoadedServices();
    }
}
