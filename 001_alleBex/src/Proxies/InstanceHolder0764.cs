/*
 * Sets NextPreFabPackageName on a SpoolGenerationData instance to the given package name string.
 */
using alleBex.Core.Revit.Spooling;

namespace alleBex
{
    internal static class InstanceHolder0764
    {
        internal static void Invoke(SpoolGenerationData settings, string packageName) => settings.NextPreFabPackageName = packageName;
    }
}
