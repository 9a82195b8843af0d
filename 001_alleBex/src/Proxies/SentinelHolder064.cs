/*
 * Returns the LookUpColumnNameFormat string from UIResources, unchanged.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class SentinelHolder064
    {
        internal static string Call() => UIResources.LookUpColumnNameFormat;
    }
}
