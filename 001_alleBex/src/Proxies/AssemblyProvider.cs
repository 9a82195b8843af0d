/*
 * Returns the assembly this code is loaded from. Invoke, Get and GetAssembly all return the same
 * Assembly object.
 */
using System.Reflection;

namespace alleBex
{
    internal static class AssemblyProvider
    {
        internal static Assembly Invoke() => typeof(AssemblyProvider).Assembly;

        internal static Assembly Get() => typeof(AssemblyProvider).Assembly;

        internal static Assembly GetAssembly() => typeof(AssemblyProvider).Assembly;
    }
}
