// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    /// <summary>A window showing a view of a document.</summary>
    public class UIView
    {
        internal UIView(ElementId viewId)
        {
            ViewId = viewId;
        }

        public ElementId ViewId { get; }
    }
}
