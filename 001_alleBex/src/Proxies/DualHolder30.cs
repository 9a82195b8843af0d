/*
 * Reads the 3D view a hanger placement holds for clash detection.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DualHolder30
    {
        internal static View3D Get(HangerPlacementBase placement) => placement.ClashDetectionView;
    }
}
