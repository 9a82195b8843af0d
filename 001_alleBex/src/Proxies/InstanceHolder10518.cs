/*
 * Reads the system-info-copied notice text from the project resources.
 */
namespace alleBex
{
    internal static class InstanceHolder10518
    {
        internal static string Invoke() => Properties.Resources.SystemInfoCopied;
    }
}
