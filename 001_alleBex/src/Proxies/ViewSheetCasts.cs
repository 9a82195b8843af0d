/*
 * Casts an element to ViewSheet directly, throwing InvalidCastException for any other element.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ViewSheetCasts
    {
        internal static ViewSheet CastToViewSheet(Element element) => (ViewSheet)element;
    }
}
