/*
 * Returns the RuleName string of the given box-out placement definition.
 */
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class ServiceHolder08
    {
        internal static string Invoke(BoxOutPlacementDefinition definition) => definition.RuleName;
    }
}
