/*
 * Returns the ExcelFileFilterName string from UIResources on each call.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class Holder0435
    {
        internal static string Invoke() => UIResources.ExcelFileFilterName;
    }
}
