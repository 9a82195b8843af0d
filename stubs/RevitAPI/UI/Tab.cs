// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.UI
{
    /// <summary>The host's own ribbon tabs that add-ins may put panels on.</summary>
    public enum Tab
    {
        AddIns,
    }
}
