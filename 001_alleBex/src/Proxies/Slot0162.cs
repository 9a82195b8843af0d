/*
 * Returns the FamilyFolder path from the global user settings.
 */
using alleBex.Core.Revit;

namespace alleBex
{
    internal static class Slot0162
    {
        internal static string Call(GlobalUserSettingsDataBase settings) => settings.FamilyFolder;
    }
}
