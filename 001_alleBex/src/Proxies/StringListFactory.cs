/*
 * Returns a new, empty List of strings on each call, so callers never share one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StringListFactory
    {
        internal static List<string> InvokeDirect() => new List<string>();
    }
}
