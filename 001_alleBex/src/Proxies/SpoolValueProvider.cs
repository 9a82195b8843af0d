/*
 * Returns the SheetName of an assembly package.
 */
namespace alleBex
{
    internal static class SpoolValueProvider
    {
        internal static string Invoke(AssemblyPackage package) => package.SheetName;
    }
}
