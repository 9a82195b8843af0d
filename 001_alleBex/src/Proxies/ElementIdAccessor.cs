/*
 * Returns the view that owns an element; elements not owned by a view give InvalidElementId.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementIdAccessor
    {
        internal static ElementId Invoke(Element element) => element.OwnerViewId;
    }
}
