/*
 * Sets the IncludeInsulation flag on a multi-run configuration data object.
 */
namespace alleBex
{
    internal static class BriskHarbor
    {
        internal static void Invoke(MultiRunConfigData options, bool includeInsulation) => options.IncludeInsulation = includeInsulation;
    }
}
