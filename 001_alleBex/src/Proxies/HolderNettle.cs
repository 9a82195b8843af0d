/*
 * Returns the Properties.Resources.NoSleevesCreatedMessage string without any change.
 */
namespace alleBex
{
    internal static class HolderNettle
    {
        internal static string Get() => Properties.Resources.NoSleevesCreatedMessage;
    }
}
