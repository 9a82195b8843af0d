/*
 * Returns a Level's Elevation in Revit internal length units.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedHolder58
    {
        internal static double Invoke(Level level) => level.Elevation;
    }
}
