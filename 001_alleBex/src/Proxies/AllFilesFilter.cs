/*
 * Returns the all-files filter format text from UIResources. Call, Get and Invoke all read the
 * same property.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class AllFilesFilter
    {
        internal static string Call() => UIResources.AllFilesFilterFormat;

        internal static string Get() => UIResources.AllFilesFilterFormat;

        internal static string Invoke() => UIResources.AllFilesFilterFormat;
    }
}
