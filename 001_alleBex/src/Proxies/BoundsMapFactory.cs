/*
 * Creates an empty map from ElementRun to a tuple of four doubles, so each caller gets a fresh
 * map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class BoundsMapFactory
    {
        internal static Dictionary<ElementRun, (double, double, double, double)> Invoke() => new Dictionary<ElementRun, (double, double, double, double)>();
    }
}
