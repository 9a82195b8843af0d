/*
 * Returns the PackageOrtho3dNameFormat string from Properties.Resources.
 */
namespace alleBex
{
    internal static class ServiceHolder772
    {
        internal static string Invoke() => Properties.Resources.PackageOrtho3dNameFormat;
    }
}
