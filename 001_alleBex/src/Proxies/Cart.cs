/*
 * Sets the PackageId on an assembly view package.
 */
namespace alleBex
{
    internal static class Cart
    {
        internal static void Invoke(AssemblyViewPackage package, string packageId) => package.PackageId = packageId;
    }
}
