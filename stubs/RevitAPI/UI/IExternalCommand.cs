// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    /// <summary>A command the host runs when its button is pressed.</summary>
    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }
}
