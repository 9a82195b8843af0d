/*
 * Reads the RestoreDefaultsText string from UIResources, taking no arguments.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class SingletonHolder0673
    {
        internal static string Call() => UIResources.RestoreDefaultsText;
    }
}
