/*
 * Returns the resource text for a successful configuration export.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class ExportSuccessMessage
    {
        internal static string Call() => UIResources.ExportConfigurationSuccessMessage;
    }
}
