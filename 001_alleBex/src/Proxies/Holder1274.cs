/*
 * Reads the ShowOnlyCommonValuesPanel1 flag from a properties panel profile.
 */
using alleBex.Core.Revit.Utilities;

namespace alleBex
{
    internal static class Holder1274
    {
        internal static bool Invoke(PropertiesPanelProfileData profile) => profile.ShowOnlyCommonValuesPanel1;
    }
}
