/*
 * Reads the key shared by every element in a LINQ grouping.
 */
using System.Linq;

namespace alleBex
{
    internal static class GroupingKeyAccessor
    {
        internal static TKey Invoke<TKey, TElement>(IGrouping<TKey, TElement> grouping) => grouping.Key;
    }
}
