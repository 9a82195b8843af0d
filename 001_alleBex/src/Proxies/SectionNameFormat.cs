/*
 * Returns the PackageSectionNameFormat string from the project's resources on each call.
 */
namespace alleBex
{
    internal static class SectionNameFormat
    {
        internal static string Invoke() => Properties.Resources.PackageSectionNameFormat;
    }
}
