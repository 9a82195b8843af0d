/*
 * Calls the selection filter's ApplyFilter with the action and the refresh callback, and returns
 * its integer result.
 */
using System;
using alleBex.Core.Revit.SelectionFilter;

namespace alleBex
{
    internal static class Holder355
    {
        internal static int Apply(SelectionFilter filter, SelectionFilterAction action, Action refresh) => filter.ApplyFilter(action, refresh);
    }
}
