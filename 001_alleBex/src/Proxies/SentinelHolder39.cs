/*
 * Assigns the given distance to the options' BottomOffset, with no validation.
 */
namespace alleBex
{
    internal static class SentinelHolder39
    {
        internal static void Invoke(MultiRunConfigData options, double distance) => options.BottomOffset = distance;
    }
}
