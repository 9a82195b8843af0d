// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.UI.Selection
{
    /// <summary>What a pick takes. The files name only Element; other kinds reach it as stored numbers.</summary>
    public enum ObjectType
    {
        Element,

        LinkedElement,
    }
}
