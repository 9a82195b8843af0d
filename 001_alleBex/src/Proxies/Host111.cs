/*
 * Looks up the name of a fabrication specification by its integer id within a configuration.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Host111
    {
        internal static string Invoke(FabricationConfiguration configuration, int specificationId) => configuration.GetSpecificationName(specificationId);
    }
}
