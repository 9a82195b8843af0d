using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementFilterHolder2
    {
        // Passed where the code means no element filter at all; it is never assigned.
        internal static readonly ElementFilter Filter;
    }
}
