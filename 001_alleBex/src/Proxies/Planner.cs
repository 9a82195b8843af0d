/*
 * Sets a selection filter's category ids from int ids, widening each to long in order, e.g. [3, 7]
 * becomes [3L, 7L].
 */
using System;
using alleBex.Core.Revit.SelectionFilter;

namespace alleBex
{
    internal static class Planner
    {
        internal static void Call(SelectionFilter filter, int[] categoryIds) => filter.CategoryIds = Array.ConvertAll(categoryIds, id => (long)id);
    }
}
