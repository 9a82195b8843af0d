/*
 * Returns the selection filter held by an element picker.
 */
using Autodesk.Revit.UI.Selection;

namespace alleBex
{
    internal static class InstanceHolder1258
    {
        internal static ISelectionFilter Invoke(ElementPicker2 picker) => picker.Filter;
    }
}
