/*
 * Returns the FindingSleeveRunsTitle string from the project's resource strings.
 */
namespace alleBex
{
    internal static class SingletonHolder1323
    {
        internal static string Get() => Properties.Resources.FindingSleeveRunsTitle;
    }
}
