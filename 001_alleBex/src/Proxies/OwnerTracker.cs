/*
 * Reads the view family type stored on a viewport placement.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class OwnerTracker
    {
        internal static ViewFamilyType Invoke(ViewportPlacement placement) => placement.ViewType;
    }
}
