/*
 * Returns the localized format string for a processing item message.
 */
namespace alleBex
{
    internal static class InstanceHolder1323
    {
        internal static string Call() => Properties.Resources.ProcessingItemFormat;
    }
}
