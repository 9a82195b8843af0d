// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.UI
{
    /// <summary>Where a pane opens the first time: its dock position, and the pane it is tabbed behind.</summary>
    public class DockablePaneState
    {
        public DockPosition DockPosition { get; set; }

        public DockablePaneId TabBehind { get; set; }
    }
}
