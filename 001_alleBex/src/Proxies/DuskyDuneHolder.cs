/*
 * Reads a plane's Y direction vector.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DuskyDuneHolder
    {
        internal static XYZ Invoke(Plane plane) => plane.YVec;
    }
}
