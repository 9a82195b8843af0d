/*
 * Returns the shared SleeveBuilder.DelegateCache.Instance object on every call.
 */
namespace alleBex
{
    internal static class SentinelHolder123
    {
        internal static SleeveBuilder.DelegateCache Call() => SleeveBuilder.DelegateCache.Instance;
    }
}
