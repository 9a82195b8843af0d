/*
 * Returns the PackageNameChangedFormat string from Properties.Resources.
 */
namespace alleBex
{
    internal static class ServiceHolder89
    {
        internal static string Invoke() => Properties.Resources.PackageNameChangedFormat;
    }
}
