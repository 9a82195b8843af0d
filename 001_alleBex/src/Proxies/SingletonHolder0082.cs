/*
 * Returns the SpoolManagerBase.PreFabAddedToSpoolCheckFailed setting object rather than its
 * current value.
 */
namespace alleBex
{
    internal static class SingletonHolder0082
    {
        internal static Setting<bool> Get() => SpoolManagerBase.PreFabAddedToSpoolCheckFailed;
    }
}
