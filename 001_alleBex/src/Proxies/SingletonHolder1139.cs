/*
 * Returns the project resource name for the sleeve placement view filter.
 */
namespace alleBex
{
    internal static class SingletonHolder1139
    {
        internal static string Get() => Properties.Resources.SleevesPlacementViewFilterName;
    }
}
