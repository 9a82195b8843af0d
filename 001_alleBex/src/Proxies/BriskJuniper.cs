/*
 * Creates a new AboutDialog instance on each call.
 */
namespace alleBex
{
    internal static class BriskJuniper
    {
        internal static AboutDialog Invoke() => new AboutDialog();
    }
}
