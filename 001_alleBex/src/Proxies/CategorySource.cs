/*
 * Returns FabricationExtensions.SupportedCategories as a set of built-in categories.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CategorySource
    {
        internal static HashSet<BuiltInCategory> Call() => FabricationExtensions.SupportedCategories;
    }
}
