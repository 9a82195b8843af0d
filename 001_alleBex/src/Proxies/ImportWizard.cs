/*
 * Projects a point onto a Revit surface and yields its UV parameters and its distance from the
 * surface. The ref overloads, Invoke and Call, pass the caller's variables on as out arguments, so
 * whatever values those variables held before are overwritten, just as with ProjectOnSurface.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ImportWizard
    {
        internal static void Invoke(Surface surface, XYZ point, ref UV uv, ref double distance) => surface.Project(point, out uv, out distance);

        internal static void ProjectOnSurface(Surface surface, XYZ point, out UV uv, out double distance) => surface.Project(point, out uv, out distance);

        internal static void Call(Surface surface, XYZ point, ref UV uv, ref double distance) => surface.Project(point, out uv, out distance);
    }
}
