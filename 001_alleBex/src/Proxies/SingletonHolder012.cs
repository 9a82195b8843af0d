/*
 * Returns the NoSleeveHostsPickedMessage string resource unchanged.
 */
namespace alleBex
{
    internal static class SingletonHolder012
    {
        internal static string Get() => Properties.Resources.NoSleeveHostsPickedMessage;
    }
}
