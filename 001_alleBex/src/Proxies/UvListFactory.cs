/*
 * Returns a new, empty list of UV points on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class UvListFactory
    {
        internal static List<UV> Invoke() => new List<UV>();
    }
}
