/*
 * Reads the AssignViewTemplates flag from the given assembly package.
 */
namespace alleBex
{
    internal static class SentinelHolder051
    {
        internal static bool Invoke(AssemblyPackage package) => package.AssignViewTemplates;
    }
}
