/*
 * Returns the PackageCreationErrorFormat string from the project resources.
 */
namespace alleBex
{
    internal static class PackageErrorFormat
    {
        internal static string Get() => Properties.Resources.PackageCreationErrorFormat;
    }
}
