/*
 * Returns the assembly's name object, which includes its version and culture.
 */
using System.Reflection;

namespace alleBex
{
    internal static class OmegaHolder
    {
        internal static AssemblyName Call(Assembly assembly) => assembly.GetName();
    }
}
