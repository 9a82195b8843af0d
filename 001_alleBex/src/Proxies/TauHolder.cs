using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TauHolder
    {
        internal static FilterStringRuleEvaluator eca1be15dda8420c2373091f2099d2567d0() => new FilterStringContains();
    }
}
