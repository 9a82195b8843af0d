// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
using Autodesk.Revit.DB.Events;

namespace Autodesk.Revit.UI.Events
{
    /// <summary>Sent while the host waits for the user, when an add-in may work with the documents.</summary>
    public class IdlingEventArgs : RevitAPIEventArgs
    {
        internal IdlingEventArgs()
            : base(false)
        {
        }
    }
}
