/*
 * Creates an empty list of ElementRun with room for capacity items. A negative capacity throws
 * ArgumentOutOfRangeException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder532
    {
        internal static List<ElementRun> Invoke(int capacity) => new List<ElementRun>(capacity);
    }
}
