/*
 * Reports whether a Revit category is shown in the user interface.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder00711
    {
        internal static bool Call(Category category) => category.IsVisibleInUI;
    }
}
