// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.UI
{
    /// <summary>What an external command or application reports back to the host.</summary>
    public enum Result
    {
        Succeeded,
        Cancelled,
        Failed,
    }
}
