// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
using Autodesk.Revit.DB.Events;

namespace Autodesk.Revit.UI.Events
{
    /// <summary>Sent when a dockable pane gains or loses the keyboard focus.</summary>
    public class DockableFrameFocusChangedEventArgs : RevitAPIEventArgs
    {
        internal DockableFrameFocusChangedEventArgs(DockablePaneId paneId, bool focusGained)
            : base(false)
        {
            PaneId = paneId;
            FocusGained = focusGained;
        }

        public DockablePaneId PaneId { get; }

        public bool FocusGained { get; }
    }
}
