/*
 * Looks up the string set stored under a key in a changed-name registry.
 */
namespace alleBex
{
    internal static class SingletonHolder1008
    {
        internal static System.Collections.Generic.HashSet<string> Invoke(ChangedNameRegistry registry, string key) => registry[key];
    }
}
