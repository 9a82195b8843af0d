/*
 * Returns the hanger clash display name from the project resource strings.
 */
namespace alleBex
{
    internal static class SentinelHolder1082
    {
        internal static string Invoke() => Properties.Resources.HangerClashDisplayName;
    }
}
