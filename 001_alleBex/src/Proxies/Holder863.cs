/*
 * Returns the UIResources string ConfigurationFileFilterName unchanged.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class Holder863
    {
        internal static string Call() => UIResources.ConfigurationFileFilterName;
    }
}
