/*
 * Returns the origin point of a planar face's plane.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder1112
    {
        internal static XYZ Get(PlanarFace face) => face.Origin;
    }
}
