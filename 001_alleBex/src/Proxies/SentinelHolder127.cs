/*
 * Returns the assembly package kind name from the project resource strings.
 */
namespace alleBex
{
    internal static class SentinelHolder127
    {
        internal static string Invoke() => Properties.Resources.AssemblyPackageKindName;
    }
}
