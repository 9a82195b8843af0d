/*
 * Reads the ExcludeLocalFamilyFolder flag from the global user settings data.
 */
using alleBex.Core.Revit;

namespace alleBex
{
    internal static class Holder0976
    {
        internal static bool Call(GlobalUserSettingsDataBase settings) => settings.ExcludeLocalFamilyFolder;
    }
}
