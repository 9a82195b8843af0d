/*
 * Returns the RibbonResources.GeneralPanelText string without any change.
 */
using alleBex.Mechanical.Revit;

namespace alleBex
{
    internal static class HolderEddy
    {
        internal static string Invoke() => RibbonResources.GeneralPanelText;
    }
}
