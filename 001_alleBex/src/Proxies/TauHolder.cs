/*
 * Creates a new Revit FilterStringContains evaluator, for filter rules that match text contained
 * in a value.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TauHolder
    {
        internal static FilterStringRuleEvaluator CreateContainsEvaluator() => new FilterStringContains();
    }
}
