/*
 * Reads the AutoAssignScopeBoxes flag from a location configuration object.
 */
using alleBex.Core.Revit.LocationArea;

namespace alleBex
{
    internal static class MuAnchor
    {
        internal static bool Call(LocationConfigurationData configuration) => configuration.AutoAssignScopeBoxes;
    }
}
