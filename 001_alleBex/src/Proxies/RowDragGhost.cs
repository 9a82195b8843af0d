/*
 * Returns the PointsPanelText string from the mechanical RibbonResources on each call.
 */
using alleBex.Mechanical.Revit;

namespace alleBex
{
    internal static class RowDragGhost
    {
        internal static string Invoke() => RibbonResources.PointsPanelText;
    }
}
