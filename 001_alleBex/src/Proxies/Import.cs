/*
 * Creates a new, empty dictionary that maps double keys to lists of ElementRun objects. Keys match
 * only when the doubles are exactly equal, so 1.0 and 1.0000001 are separate entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Import
    {
        internal static Dictionary<double, List<ElementRun>> Invoke() => new Dictionary<double, List<ElementRun>>();
    }
}
