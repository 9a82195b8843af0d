/*
 * Returns the part hanger display name from the project resource strings.
 */
namespace alleBex
{
    internal static class SentinelHolder33
    {
        internal static string Invoke() => Properties.Resources.PartHangerDisplayName;
    }
}
