/*
 * Tests whether the category set contains the given category and returns true if it does.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SentinelHolder34
    {
        internal static bool Invoke(CategorySet categories, Category category) => categories.Contains(category);
    }
}
