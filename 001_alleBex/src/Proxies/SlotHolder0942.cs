/*
 * Returns the shared SpoolManagerBase.PreFabAddedToSpoolCheckedCount integer setting object.
 */
namespace alleBex
{
    internal static class SlotHolder0942
    {
        internal static Setting<int> Get() => SpoolManagerBase.PreFabAddedToSpoolCheckedCount;
    }
}
