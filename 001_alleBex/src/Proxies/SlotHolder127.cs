/*
 * Reads the static PointStatusApplication.PointStatusUpdater, which StaticHolder047 assigns; Get
 * and Invoke return the same value.
 */
namespace alleBex
{
    internal static class SlotHolder127
    {
        internal static ExecutionFailureUpdater Get() => PointStatusApplication.PointStatusUpdater;

        internal static ExecutionFailureUpdater Invoke() => PointStatusApplication.PointStatusUpdater;
    }
}
