/*
 * Joins three path parts, so "C:\a", "b" and "c.txt" give "C:\a\b\c.txt"; if a later part is
 * rooted, the path restarts from that part.
 */
using System.IO;

namespace alleBex
{
    internal static class InstanceHolder0158
    {
        internal static string Invoke(string first, string second, string third) => Path.Combine(first, second, third);
    }
}
