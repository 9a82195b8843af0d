/*
 * Returns the SpoolingErrorRetryNotice string resource unchanged.
 */
namespace alleBex
{
    internal static class SingletonHolder0413
    {
        internal static string Invoke() => Properties.Resources.SpoolingErrorRetryNotice;
    }
}
