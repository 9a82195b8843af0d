/*
 * Returns the FamilyLoadAttempted flag of a FamilyLoadOptions.
 */
namespace alleBex
{
    internal static class LoadOptionsProxy
    {
        internal static bool Invoke(FamilyLoadOptions options) => options.FamilyLoadAttempted;
    }
}
