using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ViewportHolder
    {
        // Stands where the code means no viewport at all; it is never assigned.
        internal static readonly Viewport ViewportSlot;
    }
}
