using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ViewSectionSlot
    {
        // Holds no view: the section stays null until one is created.
        internal static readonly ViewSection CachedViewSection;
    }
}
