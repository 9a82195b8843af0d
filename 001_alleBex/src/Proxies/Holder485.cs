/*
 * Both methods test whether the set holds the built-in category. A HashSet lookup takes constant
 * time on average, whatever the set's size.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder485
    {
        internal static bool Invoke(HashSet<BuiltInCategory> categories, BuiltInCategory category) => categories.Contains(category);

        internal static bool Contains(HashSet<BuiltInCategory> categories, BuiltInCategory category) => categories.Contains(category);
    }
}
