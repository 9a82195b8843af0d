/*
 * Creates a Revit element filter that matches one built-in category, and both methods build a new
 * filter on each call.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder12511
    {
        internal static ElementCategoryFilter Get(BuiltInCategory category) => new ElementCategoryFilter(category);

        internal static ElementCategoryFilter Invoke(BuiltInCategory category) => new ElementCategoryFilter(category);
    }
}
