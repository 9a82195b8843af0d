// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.UI
{
    /// <summary>How the user is asked to place instances of a family type.</summary>
    public class PromptForFamilyInstancePlacementOptions
    {
        public FaceBasedPlacementType FaceBasedPlacementType { get; set; }
    }
}
