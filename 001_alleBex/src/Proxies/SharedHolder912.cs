/*
 * Returns the FamilyBrowserRememberedData stored in the FamilyBrowser property of the settings
 * object.
 */
using alleBex.Core.Revit;
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    internal static class SharedHolder912
    {
        internal static FamilyBrowserRememberedData Call(GlobalUserSettingsDataBase settings) => settings.FamilyBrowser;
    }
}
