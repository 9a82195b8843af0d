/*
 * Returns the ExcludedParameter string of an AssemblyPackage.
 */
namespace alleBex
{
    internal static class SharedHolder32
    {
        internal static string Invoke(AssemblyPackage package) => package.ExcludedParameter;
    }
}
