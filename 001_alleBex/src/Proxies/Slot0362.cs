/*
 * Sets the static HangerConfiguration.TabStartupFocus to the given configuration tab.
 */
using alleBex.Mechanical.Revit.HangerPlacement.Forms;

namespace alleBex
{
    internal static class Slot0362
    {
        internal static void Invoke(HangerConfiguration.ConfigurationTab tab) => HangerConfiguration.TabStartupFocus = tab;
    }
}
