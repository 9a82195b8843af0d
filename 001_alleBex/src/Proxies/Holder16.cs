/*
 * Both methods return the level's Elevation as a double.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder16
    {
        internal static double Invoke(Level level) => level.Elevation;

        internal static double Call(Level level) => level.Elevation;
    }
}
