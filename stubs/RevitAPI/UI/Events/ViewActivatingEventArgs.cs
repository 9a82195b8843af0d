// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;

namespace Autodesk.Revit.UI.Events
{
    /// <summary>Sent before a view becomes the active one; a handler may cancel the switch.</summary>
    public class ViewActivatingEventArgs : RevitAPIPreEventArgs
    {
        internal ViewActivatingEventArgs(View currentActiveView, View newActiveView)
            : base(true)
        {
            CurrentActiveView = currentActiveView;
            NewActiveView = newActiveView;
        }

        public View CurrentActiveView { get; }

        public View NewActiveView { get; }
    }
}
