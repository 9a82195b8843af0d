/*
 * Sets the ViewFamilyType that a viewport placement uses.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedHolder18
    {
        internal static void Invoke(ViewportPlacement placement, ViewFamilyType viewType) => placement.ViewType = viewType;
    }
}
