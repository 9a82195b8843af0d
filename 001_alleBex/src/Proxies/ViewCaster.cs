/*
 * Casts an element to View with as, giving null when it is not a view.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ViewCaster
    {
        internal static View CastToView(Element element) => element as View;
    }
}
