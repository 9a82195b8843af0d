/*
 * Returns the RibbonResources text ToolsPanelText each time it is called.
 */
using alleBex.Mechanical.Revit;

namespace alleBex
{
    internal static class PanelNameHolderB
    {
        internal static string Invoke() => RibbonResources.ToolsPanelText;
    }
}
