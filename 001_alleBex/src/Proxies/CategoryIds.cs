/*
 * Reads the element id of a category; both methods return the same Category.Id.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CategoryIds
    {
        internal static ElementId Invoke(Category category) => category.Id;

        internal static ElementId Apply(Category category) => category.Id;
    }
}
