/*
 * Returns the underlying geometric surface of a Revit face; Invoke and GetSurface are identical.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder09212
    {
        internal static Surface Invoke(Face face) => face.GetSurface();

        internal static Surface GetSurface(Face face) => face.GetSurface();
    }
}
