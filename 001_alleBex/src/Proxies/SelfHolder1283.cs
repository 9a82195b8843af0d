/*
 * Returns the Name string of a Revit Category.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder1283
    {
        internal static string Invoke(Category category) => category.Name;
    }
}
