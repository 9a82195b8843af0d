using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Settings
{
    /// <summary>
    /// Builds the category scope of a selection filter from category marker types: a type named
    /// after a built-in category (without its <c>OST_</c> prefix) stands for that category.
    /// </summary>
    internal static class SelectionScopeBuilder
    {
        /// <summary>
        /// The built-in categories the given marker types name; a type that names none adds
        /// nothing.
        /// </summary>
        internal static BuiltInCategory[] ForCategories(params Type[] categoryTypes)
        {
            List<BuiltInCategory> categories = new List<BuiltInCategory>();
            foreach (Type categoryType in categoryTypes ?? Type.EmptyTypes)
            {
                if (Enum.TryParse("OST_" + categoryType.Name, false, out BuiltInCategory category))
                {
                    categories.Add(category);
                }
            }
            return categories.Distinct().ToArray();
        }
    }
}
