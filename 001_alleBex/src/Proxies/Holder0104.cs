/*
 * Returns the NoSleeveRunsSelectedMessage string from the project resources.
 */
namespace alleBex
{
    internal static class Holder0104
    {
        internal static string Get() => Properties.Resources.NoSleeveRunsSelectedMessage;
    }
}
