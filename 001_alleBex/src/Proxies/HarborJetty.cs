/*
 * Reads the HideEmptyValuesPanel1 flag from a properties panel profile.
 */
using alleBex.Core.Revit.Utilities;

namespace alleBex
{
    internal static class HarborJetty
    {
        internal static bool Invoke(PropertiesPanelProfileData profile) => profile.HideEmptyValuesPanel1;
    }
}
