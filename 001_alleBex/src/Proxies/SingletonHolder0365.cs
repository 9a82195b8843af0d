/*
 * Creates a new SpoolingApplication.DelegateCache instance on every call.
 */
namespace alleBex
{
    internal static class SingletonHolder0365
    {
        internal static SpoolingApplication.DelegateCache Get() => new SpoolingApplication.DelegateCache();
    }
}
