/*
 * Returns the key of a group of strings, such as one produced by GroupBy.
 */
using System.Linq;

namespace alleBex
{
    internal static class ServiceHolder117
    {
        internal static string Invoke(IGrouping<string, string> group) => group.Key;
    }
}
