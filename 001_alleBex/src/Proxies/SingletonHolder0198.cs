/*
 * Returns the PackagePlanNameFormat string resource, not yet formatted.
 */
namespace alleBex
{
    internal static class SingletonHolder0198
    {
        internal static string Invoke() => Properties.Resources.PackagePlanNameFormat;
    }
}
