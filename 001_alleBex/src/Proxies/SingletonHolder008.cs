/*
 * Returns the SpoolManagerBase.AllowPreFabPackageUpdates setting object itself, not its boolean
 * value.
 */
namespace alleBex
{
    internal static class SingletonHolder008
    {
        internal static Setting<bool> Get() => SpoolManagerBase.AllowPreFabPackageUpdates;
    }
}
