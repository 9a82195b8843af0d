/*
 * Inserts a category into a Revit CategorySet and returns the boolean result of Insert unchanged.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder952
    {
        internal static bool Invoke(CategorySet categories, Category category) => categories.Insert(category);
    }
}
