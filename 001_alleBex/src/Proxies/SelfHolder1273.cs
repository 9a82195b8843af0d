/*
 * Creates a new AssemblyViewPackage.Selectors instance on every call.
 */
namespace alleBex
{
    internal static class SelfHolder1273
    {
        internal static AssemblyViewPackage.Selectors Invoke() => new AssemblyViewPackage.Selectors();
    }
}
