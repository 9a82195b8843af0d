/*
 * Reads Revit's short curve tolerance from the application; curves shorter than it cannot be
 * created. Invoke and Call are identical.
 */
using Autodesk.Revit.ApplicationServices;

namespace alleBex
{
    internal static class SingletonHolder1015
    {
        internal static double Invoke(Application application) => application.ShortCurveTolerance;

        internal static double Call(Application application) => application.ShortCurveTolerance;
    }
}
