/*
 * Returns the SpoolingPanelText string from RibbonResources as a plain string.
 */
using alleBex.Mechanical.Revit;

namespace alleBex
{
    internal static class InstanceHolder0875
    {
        internal static string Invoke() => RibbonResources.SpoolingPanelText;
    }
}
