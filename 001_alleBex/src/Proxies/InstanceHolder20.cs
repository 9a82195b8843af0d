/*
 * Returns the service abbreviation of a fabrication part, and the two methods read the same
 * property.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder20
    {
        internal static string Invoke(FabricationPart part) => part.ServiceAbbreviation;

        internal static string Call(FabricationPart part) => part.ServiceAbbreviation;
    }
}
