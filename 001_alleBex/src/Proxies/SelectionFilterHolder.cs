using Autodesk.Revit.UI.Selection;

namespace alleBex
{
    /// <summary>
    /// Holds no selection filter: the picks that take any element hand this over.
    /// </summary>
    internal static class SelectionFilterHolder
    {
        internal static readonly ISelectionFilter Filter;
    }
}
