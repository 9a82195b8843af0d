/*
 * Adds LINQ helpers that flatten a sequence while keeping each child's parent item, and that wrap
 * one value as a sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static partial class EnumerableExtensions
    {

        /// <summary>
        /// Example: source [a, b] with a→[1, 2] and b→[] yields (a, 1) and (a, 2); selector runs
        /// lazily, once per source item.
        /// </summary>
        public static IEnumerable<(T1 Item1, T2 Item2)> SelectManyWithSource<T1, T2>(this IEnumerable<T1> source, Func<T1, IEnumerable<T2>> selector)
            => from item1 in source
               from item2 in selector(item1)
               select (item1, item2);

        public static IEnumerable<T> Yield<T>(this T item)
        {
            yield return item;
        }

    }
}
