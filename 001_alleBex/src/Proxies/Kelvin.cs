/*
 * Returns the ExecuteOnCategories set of built-in categories from a ParameterSyncDataRule.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.ParameterSync;

namespace alleBex
{
    internal static class Kelvin
    {
        internal static HashSet<BuiltInCategory> Invoke(ParameterSyncDataRule rule) => rule.ExecuteOnCategories;
    }
}
