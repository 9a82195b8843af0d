/*
 * Returns the Width of a Revit wall type, as Revit reports it.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder464
    {
        internal static double Invoke(WallType wallType) => wallType.Width;
    }
}
