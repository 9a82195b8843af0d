/*
 * Returns FabricationExtensions.SupportedFabCategories, which is a set of built-in categories.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CategoryListHolder
    {
        internal static HashSet<BuiltInCategory> Invoke() => FabricationExtensions.SupportedFabCategories;
    }
}
