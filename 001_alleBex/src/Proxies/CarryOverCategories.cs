/*
 * Returns FabricationExtensions.SupportedCategories, which is a set of built-in categories.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CarryOverCategories
    {
        internal static HashSet<BuiltInCategory> Get() => FabricationExtensions.SupportedCategories;
    }
}
