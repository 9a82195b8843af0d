/*
 * Returns the HangersPanelText string from the RibbonResources class of the mechanical namespace.
 */
using alleBex.Mechanical.Revit;

namespace alleBex
{
    internal static class SelfInstanceHolder007
    {
        internal static string Invoke() => RibbonResources.HangersPanelText;
    }
}
