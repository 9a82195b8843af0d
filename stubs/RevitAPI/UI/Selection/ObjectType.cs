// A stand-in for Revit's API (RevitAPIUI), written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.UI.Selection
{
    /// <summary>What a pick takes. The files name Element, LinkedElement, PointOnElement and Edge; other kinds reach it as stored numbers.</summary>
    public enum ObjectType
    {
        Element,

        LinkedElement,

        /// <summary>A point on an element: the reference carries the picked point (GlobalPoint).</summary>
        PointOnElement,

        /// <summary>An edge of an element's geometry, with the picked point on it.</summary>
        Edge,
    }
}
