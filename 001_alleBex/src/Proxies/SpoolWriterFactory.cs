/*
 * Returns the PackageSettings assembly package held by a package controller.
 */
namespace alleBex
{
    internal static class SpoolWriterFactory
    {
        internal static AssemblyPackage Invoke(PackageController controller) => controller.PackageSettings;
    }
}
