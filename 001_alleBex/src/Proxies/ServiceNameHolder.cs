/*
 * Returns the Name of a Revit FabricationService.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ServiceNameHolder
    {
        internal static string Invoke(FabricationService service) => service.Name;
    }
}
