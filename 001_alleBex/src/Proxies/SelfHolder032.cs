/*
 * Returns the ExportConfigurationErrorMessage text held by UIResources.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class SelfHolder032
    {
        internal static string Call() => UIResources.ExportConfigurationErrorMessage;
    }
}
