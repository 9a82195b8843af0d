/*
 * Returns the TopOffset value of a multi-run configuration, as stored.
 */
namespace alleBex
{
    internal static class Island
    {
        internal static double Invoke(MultiRunConfigData options) => options.TopOffset;
    }
}
