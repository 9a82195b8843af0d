/*
 * Returns the control as a DockablePanelBase, or null otherwise.
 */
namespace alleBex
{
    internal static class OpaqueTypeCaster
    {
        internal static DockablePanelBase AsOpaqueType(System.Windows.Forms.Control control) => control as DockablePanelBase;
    }
}
