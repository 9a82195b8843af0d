/*
 * Reads the hanger configuration button caption from the project resources.
 */
namespace alleBex
{
    internal static class InstanceHolder11519
    {
        internal static string Invoke() => Properties.Resources.HangerConfigurationButtonText;
    }
}
