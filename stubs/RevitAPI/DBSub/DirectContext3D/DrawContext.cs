// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.DB.DirectContext3D
{
    /// <summary>
    /// Where a server draws its graphics in a view. The files name this namespace only in using directives and use none of its types,
    /// so this one stands here, bare, for the namespace to exist.
    /// </summary>
    public class DrawContext
    {
    }
}
