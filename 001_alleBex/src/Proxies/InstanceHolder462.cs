/*
 * Reads whether a sleeve placement definition has its EvaluateInsulation flag set, returning the
 * stored flag unchanged.
 */
using SelectionFilter = alleBex.Core.Revit.SelectionFilter.SelectionFilter;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class InstanceHolder462
    {
        internal static bool Invoke(SleevePlacementDefinition definition) => definition.EvaluateInsulation;
    }
}
