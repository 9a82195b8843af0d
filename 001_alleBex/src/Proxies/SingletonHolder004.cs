/*
 * Joins two path segments with Path.Combine, and the three methods do exactly the same thing. If
 * the second segment is rooted, the result is the second segment alone.
 */
using System.IO;

namespace alleBex
{
    internal static class SingletonHolder004
    {
        internal static string Invoke(string first, string second) => Path.Combine(first, second);

        internal static string Call(string first, string second) => Path.Combine(first, second);

        internal static string Create(string first, string second) => Path.Combine(first, second);
    }
}
