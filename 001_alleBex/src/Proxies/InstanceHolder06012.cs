/*
 * Returns the Revit Document that an ElementPicker2 exposes through its Document property.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder06012
    {
        internal static Document Invoke(ElementPicker2 picker) => picker.Document;
    }
}
