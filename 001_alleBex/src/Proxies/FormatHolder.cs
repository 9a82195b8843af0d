/*
 * Returns the PackageSheetErrorFormat string from the project's resources.
 */
namespace alleBex
{
    internal static class FormatHolder
    {
        internal static string Call() => Properties.Resources.PackageSheetErrorFormat;
    }
}
