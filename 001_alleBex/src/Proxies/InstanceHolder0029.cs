/*
 * Returns the SettingsPanelText string from the mechanical RibbonResources.
 */
using alleBex.Mechanical.Revit;

namespace alleBex
{
    internal static class InstanceHolder0029
    {
        internal static string Invoke() => RibbonResources.SettingsPanelText;
    }
}
