/*
 * Returns the value held by GridStateManager.Instance.
 */
namespace alleBex
{
    internal static class LogFormatter
    {
        internal static GridStateManager Invoke() => GridStateManager.Instance;
    }
}
