/*
 * Returns the origin point of a planar face. Call and Invoke are identical.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder07311
    {
        internal static XYZ Call(PlanarFace face) => face.Origin;

        internal static XYZ Invoke(PlanarFace face) => face.Origin;
    }
}
