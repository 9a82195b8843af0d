using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// An element found near a search line, with its distance from the search origin.
    /// </summary>
    internal sealed record ElementKey(Element Element, double Distance);
}
