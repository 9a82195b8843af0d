/*
 * Returns a hanger placement's rod positions as pairs of an id and a point.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder019
    {
        internal static (int id, XYZ pos)[] Get(HangerPlacementBase placement) => placement.RodPositions;
    }
}
