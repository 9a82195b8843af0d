/*
 * Call and Invoke both return the ExecuteOnEvent value of a selection filter updater rule, typed
 * as ExecuteOn from the SelectionFilter namespace.
 */
namespace alleBex
{
    internal static class SelfInstanceHolder592
    {
        internal static alleBex.Core.Revit.SelectionFilter.ExecuteOn Call(alleBex.Core.Revit.SelectionFilter.SelectionFilterUpdaterRule rule) => rule.ExecuteOnEvent;

        internal static alleBex.Core.Revit.SelectionFilter.ExecuteOn Invoke(alleBex.Core.Revit.SelectionFilter.SelectionFilterUpdaterRule rule) => rule.ExecuteOnEvent;
    }
}
