/*
 * Returns PackageController.PreFabParameterExtraCategories, a set of Revit built-in categories.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace alleBex
{
    internal static class SingletonHolder412
    {
        internal static HashSet<BuiltInCategory> Invoke() => PackageController.PreFabParameterExtraCategories;
    }
}
