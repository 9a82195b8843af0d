/*
 * Returns the SupportedCategories set of built-in categories from FabricationExtensions. The three
 * methods are identical, and each reads that same static member.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder433
    {
        internal static HashSet<BuiltInCategory> Call() => FabricationExtensions.SupportedCategories;

        internal static HashSet<BuiltInCategory> Invoke() => FabricationExtensions.SupportedCategories;

        internal static HashSet<BuiltInCategory> GetSupportedCategories() => FabricationExtensions.SupportedCategories;
    }
}
