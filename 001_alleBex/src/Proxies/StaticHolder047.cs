/*
 * Replaces the static PointStatusApplication.PointStatusUpdater with the given updater.
 */
namespace alleBex
{
    internal static class StaticHolder047
    {
        internal static void Invoke(ExecutionFailureUpdater updater) => PointStatusApplication.PointStatusUpdater = updater;
    }
}
