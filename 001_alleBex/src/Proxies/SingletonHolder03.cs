/*
 * Returns the AssignLevelDisplayName string resource unchanged.
 */
namespace alleBex
{
    internal static class SingletonHolder03
    {
        internal static string Get() => Properties.Resources.AssignLevelDisplayName;
    }
}
