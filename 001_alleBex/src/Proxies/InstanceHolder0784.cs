/*
 * Reports the RenameSheets flag of an AssemblyPackage instance.
 */
namespace alleBex
{
    internal static class InstanceHolder0784
    {
        internal static bool Invoke(AssemblyPackage package) => package.RenameSheets;
    }
}
