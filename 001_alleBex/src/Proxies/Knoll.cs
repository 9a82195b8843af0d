/*
 * Returns whether a properties panel profile is enabled on panel 1.
 */
using alleBex.Core.Revit.Utilities;

namespace alleBex
{
    internal static class Knoll
    {
        internal static bool Invoke(PropertiesPanelProfileData profile) => profile.IsEnabledOnPanel1;
    }
}
