/*
 * Gets the active view of a Revit UI document through its ActiveView property.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class StaticHolder1273
    {
        internal static View Invoke(UIDocument document) => document.ActiveView;
    }
}
