/*
 * Returns the string stored under the IdeasDisplayName resource each time it is called.
 */
namespace alleBex
{
    internal static class StaticHolder099
    {
        internal static string Invoke() => Properties.Resources.IdeasDisplayName;
    }
}
