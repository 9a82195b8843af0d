// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.UI
{
    /// <summary>The host's own commands that an add-in may post. The files name SelectById; others reach it as stored numbers.</summary>
    public enum PostableCommand
    {
        SelectById,
    }
}
