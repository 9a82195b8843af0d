/*
 * Returns the SleevesPanelText string from RibbonResources.
 */
using alleBex.Mechanical.Revit;

namespace alleBex
{
    internal static class Holder0582
    {
        internal static string Invoke() => RibbonResources.SleevesPanelText;
    }
}
