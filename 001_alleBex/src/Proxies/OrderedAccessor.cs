/*
 * Returns a run layout's Ordered array of tuples, each holding two numbers and a run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class OrderedAccessor
    {
        internal static (double, double, ElementRun)[] Invoke(RunLayout layout) => layout.Ordered;
    }
}
