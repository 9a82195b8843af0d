/*
 * Returns the shared parameters file name from the global user settings.
 */
using alleBex.Mechanical.Revit;

namespace alleBex
{
    internal static class InstanceHolder13012
    {
        internal static string Invoke(GlobalUserSettingsData settings) => settings.SharedParametersFilename;
    }
}
