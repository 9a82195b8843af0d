// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.UI
{
    /// <summary>Where face-based instances are placed. The files name no member: they cast stored numbers to it.</summary>
    public enum FaceBasedPlacementType
    {
    }
}
