/*
 * Gives the rod direction vector of a hanger placement.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DaggerSlot
    {
        internal static XYZ Get(HangerPlacementBase placement) => placement.RodDirection;
    }
}
