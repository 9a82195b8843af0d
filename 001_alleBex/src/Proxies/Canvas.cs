/*
 * Returns the CenterLineCategories set of built-in categories from RevitExtensions2.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Canvas
    {
        internal static HashSet<BuiltInCategory> Call() => RevitExtensions2.CenterLineCategories;
    }
}
