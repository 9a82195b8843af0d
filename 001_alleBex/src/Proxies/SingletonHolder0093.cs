/*
 * Replaces the caller's pair of doubles in place, through the ref parameter, with first and
 * second.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0093
    {
        internal static void Apply(ref (double, double) pair, double first, double second) => pair = (first, second);
    }
}
