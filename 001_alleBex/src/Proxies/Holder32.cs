/*
 * Returns the multi-run configuration's ConnectorAvoidance value.
 */
namespace alleBex
{
    internal static class Holder32
    {
        internal static double Invoke(MultiRunConfigData options) => options.ConnectorAvoidance;
    }
}
