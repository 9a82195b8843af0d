/*
 * Returns the ExcelFileFilterName string from UIResources; Get and Invoke return the same text.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class Wren
    {
        internal static string Get() => UIResources.ExcelFileFilterName;

        internal static string Invoke() => UIResources.ExcelFileFilterName;
    }
}
