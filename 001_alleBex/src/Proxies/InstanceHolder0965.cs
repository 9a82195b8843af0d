/*
 * Reads the library-folders warning format string from the family browser strings.
 */
using alleBex.Core.Revit.FamilyBrowser.Properties;

namespace alleBex
{
    internal static class InstanceHolder0965
    {
        internal static string Invoke() => Strings.LibraryFoldersWarningFormat;
    }
}
