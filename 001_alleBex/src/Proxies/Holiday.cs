/*
 * Returns the Setting<bool> held in SpoolManagerBase.DisableRenumberOnSpoolModifyEvent.
 */
namespace alleBex
{
    internal static class Holiday
    {
        internal static Setting<bool> Invoke() => SpoolManagerBase.DisableRenumberOnSpoolModifyEvent;
    }
}
