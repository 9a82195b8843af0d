/*
 * Returns whether a 3D view uses a perspective projection.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ZipArchive
    {
        internal static bool Call(View3D view) => view.IsPerspective;
    }
}
