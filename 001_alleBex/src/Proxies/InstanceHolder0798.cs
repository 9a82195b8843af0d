/*
 * Replaces RunLayout.Ordered with an array of tuples, each of which pairs two doubles with an
 * ElementRun.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0798
    {
        internal static void Invoke(RunLayout layout, (double, double, ElementRun)[] entries) => layout.Ordered = entries;
    }
}
