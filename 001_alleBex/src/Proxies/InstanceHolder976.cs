/*
 * Sets the shared static FamilyLoadApplication.StandardLibraryPath; every later read sees it.
 */
namespace alleBex
{
    internal static class InstanceHolder976
    {
        internal static void Invoke(string value) => FamilyLoadApplication.StandardLibraryPath = value;
    }
}
