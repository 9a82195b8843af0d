/*
 * Returns the ProfileName of a properties panel profile.
 */
using alleBex.Core.Revit.Utilities;

namespace alleBex
{
    internal static class SlotHolder094
    {
        internal static string Invoke(PropertiesPanelProfileData profile) => profile.ProfileName;
    }
}
