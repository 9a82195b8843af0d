namespace alleBex.Core.Revit.Utilities;

/// <summary>
/// The dockable properties panel: a pane (shown and hidden by its command, following Revit's
/// selection through DockablePanelBase) that each numbered panel derives from, giving only the
/// value it is configured with.
/// </summary>
internal abstract class PropertiesPanelControlBase : DockablePanelBase
{
    /// <summary>
    /// The value this panel is configured with (read from the hidden data by each panel).
    /// </summary>
    private protected abstract int ConfiguredValue { get; }
}
