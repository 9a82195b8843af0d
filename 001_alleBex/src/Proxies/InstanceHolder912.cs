/*
 * Returns the categories collection held by a Revit document's settings.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder912
    {
        internal static Categories Invoke(Settings settings) => settings.Categories;
    }
}
