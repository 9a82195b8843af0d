/*
 * Two identical helpers read an element's Category, which can be null.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FrostLagoon
    {
        internal static Category Invoke(Element element) => element.Category;

        internal static Category Call(Element element) => element.Category;
    }
}
