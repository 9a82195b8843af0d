/*
 * Hands back the assembly that defines AssemblyMetadata, found through that type.
 */
using System.Reflection;

namespace alleBex
{
    internal static class DefaultAssemblyProvider
    {
        internal static Assembly Invoke() => typeof(AssemblyMetadata).Assembly;
    }
}
