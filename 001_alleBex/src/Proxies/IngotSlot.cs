/*
 * Reads the UIDocument that an ElementPicker2 holds.
 */
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class IngotSlot
    {
        internal static UIDocument Invoke(ElementPicker2 picker) => picker.UIDocument;
    }
}
