/*
 * Reads the OrderOnPanel1 number from a properties panel profile.
 */
using alleBex.Core.Revit.Utilities;

namespace alleBex
{
    internal static class PanelOrderReader
    {
        internal static int Invoke(PropertiesPanelProfileData profile) => profile.OrderOnPanel1;
    }
}
