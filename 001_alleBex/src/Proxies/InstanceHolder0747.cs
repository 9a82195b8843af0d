/*
 * Assigns the selection filter that an ElementPicker2 stores in its Filter property.
 */
using Autodesk.Revit.UI.Selection;

namespace alleBex
{
    internal static class InstanceHolder0747
    {
        internal static void Invoke(ElementPicker2 picker, ISelectionFilter filter) => picker.Filter = filter;
    }
}
