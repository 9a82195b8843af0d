/*
 * Reads the EvaluateInsulation flag of a box-out placement definition.
 */
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class InstanceHolder01811
    {
        internal static bool Invoke(BoxOutPlacementDefinition definition) => definition.EvaluateInsulation;
    }
}
