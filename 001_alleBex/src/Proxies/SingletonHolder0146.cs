/*
 * Returns the SupportDisplayName string resource unchanged.
 */
namespace alleBex
{
    internal static class SingletonHolder0146
    {
        internal static string Invoke() => Properties.Resources.SupportDisplayName;
    }
}
