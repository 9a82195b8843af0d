/*
 * Returns the key of a LINQ grouping, which every element in that group shares.
 */
using System.Linq;

namespace alleBex
{
    internal static class SingletonHolder1084
    {
        internal static TKey Invoke<TKey, TElement>(IGrouping<TKey, TElement> group) => group.Key;
    }
}
