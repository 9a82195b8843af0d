/*
 * Creates and returns a new, empty list of doubles on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder99
    {
        internal static List<double> Invoke() => new List<double>();
    }
}
