/*
 * Creates a new SleeveBuilder.DelegateCache instance on every call.
 */
namespace alleBex
{
    internal static class SelfHolder105
    {
        internal static SleeveBuilder.DelegateCache Call() => new SleeveBuilder.DelegateCache();
    }
}
