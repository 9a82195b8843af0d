/*
 * Returns the ManualSleeveDisplayName string from the project's Properties.Resources class.
 */
namespace alleBex
{
    internal static class SelfInstanceHolder12
    {
        internal static string Get() => Properties.Resources.ManualSleeveDisplayName;
    }
}
