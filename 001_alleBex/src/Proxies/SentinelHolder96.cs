/*
 * Assigns the given distance to the options' ConnectorAvoidance, with no validation.
 */
namespace alleBex
{
    internal static class SentinelHolder96
    {
        internal static void Invoke(MultiRunConfigData options, double distance) => options.ConnectorAvoidance = distance;
    }
}
