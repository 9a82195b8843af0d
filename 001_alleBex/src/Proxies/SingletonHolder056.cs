/*
 * Reads the DataTableDisplayColumnSuffix string from UIResources, taking no arguments.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class SingletonHolder056
    {
        internal static string GetDataTableDisplayColumnSuffix() => UIResources.DataTableDisplayColumnSuffix;
    }
}
