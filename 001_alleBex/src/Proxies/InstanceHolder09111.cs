/*
 * Reads the shared parameters file path configured in the Revit application.
 */
using Autodesk.Revit.ApplicationServices;

namespace alleBex
{
    internal static class InstanceHolder09111
    {
        internal static string Invoke(Application application) => application.SharedParametersFilename;
    }
}
