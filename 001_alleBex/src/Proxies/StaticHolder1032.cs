/*
 * Returns the static FamilyLoadApplication.StandardLibraryPath string.
 */
namespace alleBex
{
    internal static class StaticHolder1032
    {
        internal static string Invoke() => FamilyLoadApplication.StandardLibraryPath;
    }
}
