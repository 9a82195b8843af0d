/*
 * Returns the DisplayTextOnPanel1 text from the properties panel profile data.
 */
using alleBex.Core.Revit.Utilities;

namespace alleBex
{
    internal static class SentinelHolder45
    {
        internal static string Invoke(PropertiesPanelProfileData profile) => profile.DisplayTextOnPanel1;
    }
}
