/*
 * Looks up a document's Category object for a built-in category value.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0014
    {
        internal static Category Call(Document document, BuiltInCategory category) => Category.GetCategory(document, category);
    }
}
