/*
 * Gets the document's parameter bindings map.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Pine2
    {
        internal static BindingMap Invoke(Document document) => document.ParameterBindings;
    }
}
