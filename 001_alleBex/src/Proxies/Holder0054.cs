/*
 * Reads the BottomOffset of a multi-run configuration and returns it unchanged.
 */
namespace alleBex
{
    internal static class Holder0054
    {
        internal static double Invoke(MultiRunConfigData options) => options.BottomOffset;
    }
}
