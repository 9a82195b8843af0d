/*
 * Reads the package ID of an assembly view package.
 */
namespace alleBex
{
    internal static class EagerCairn
    {
        internal static string Invoke(AssemblyViewPackage package) => package.PackageId;
    }
}
