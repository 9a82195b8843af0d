/*
 * Returns a name: ParameterName for ParameterData, or Name for a Revit Category.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder376
    {
        internal static string Invoke(ParameterData data) => data.ParameterName;

        internal static string Invoke(Category category) => category.Name;
    }
}
