/*
 * Reads the NextPreFabPackageName string from SpoolGenerationData.
 */
using alleBex.Core.Revit.Spooling;

namespace alleBex
{
    internal static class InstanceHolder0189
    {
        internal static string Invoke(SpoolGenerationData settings) => settings.NextPreFabPackageName;
    }
}
