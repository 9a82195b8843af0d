/*
 * Reads the GridStatesCurrentText string from UIResources, taking no arguments.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class SingletonHolder086
    {
        internal static string Get() => UIResources.GridStatesCurrentText;
    }
}
