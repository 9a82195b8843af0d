// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
using Autodesk.Revit.DB.Events;

namespace Autodesk.Revit.UI.Events
{
    /// <summary>Sent when a dockable pane is shown or hidden.</summary>
    public class DockableFrameVisibilityChangedEventArgs : RevitAPIEventArgs
    {
        internal DockableFrameVisibilityChangedEventArgs(DockablePaneId paneId, bool dockableFrameShown)
            : base(false)
        {
            PaneId = paneId;
            DockableFrameShown = dockableFrameShown;
        }

        public DockablePaneId PaneId { get; }

        /// <summary>True when the pane was shown, false when it was hidden.</summary>
        public bool DockableFrameShown { get; }
    }
}
