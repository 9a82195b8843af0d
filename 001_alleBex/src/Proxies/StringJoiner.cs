/*
 * Joins the list with separator between items, so ["a","b"] with ", " gives "a, b".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StringJoiner
    {
        internal static string Join(List<string> values, string separator) => string.Join(separator, values);
    }
}
