/*
 * Reads the too-many-spool-parts message from the project resources.
 */
namespace alleBex
{
    internal static class InstanceHolder11215
    {
        internal static string Invoke() => Properties.Resources.TooManySpoolPartsMessage;
    }
}
