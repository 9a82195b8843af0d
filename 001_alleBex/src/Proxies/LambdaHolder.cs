/*
 * Returns the IntegrationPanelText string from RibbonResources.
 */
using alleBex.Mechanical.Revit;

namespace alleBex
{
    internal static class LambdaHolder
    {
        internal static string Invoke() => RibbonResources.IntegrationPanelText;
    }
}
