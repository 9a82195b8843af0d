// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.UI
{
    /// <summary>Where a pane docks. The files name Tabbed; other places reach it as stored numbers.</summary>
    public enum DockPosition
    {
        Tabbed,
    }
}
