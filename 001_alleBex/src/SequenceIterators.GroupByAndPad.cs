/*
 * Lazy sequence helpers: one groups runs of consecutive elements sharing a key, and the other
 * appends filler until a sequence reaches a minimum length.
 */
using System;
using System.Collections.Generic;

namespace alleBex
{
    static partial class SequenceIterators
    {
        internal  static IEnumerable<T3> ECGroupBy<T0, T1, T2, T3>(this IEnumerable<T0> source, Func<T0, T1> keySelector, Func<T0, T2> elementSelector, IEqualityComparer<T1> comparer, Func<T1, IList<T2>, T3> resultSelector)
        {
            (T1 key, List<T2> list) currentGroup = (default, default);
            foreach (T0 element in source)
            {
                T1 currentKey = keySelector(element);
                T2 value = elementSelector(element);
                // A null list means no group has started, so even a null key opens one; only
                // adjacent equal keys merge, so keys A,A,B,A give three groups.
                if (currentGroup.list == null || !comparer.Equals(currentGroup.key, currentKey))
                {
                    if (currentGroup.list != null)
                    {
                        yield return resultSelector(currentGroup.key, currentGroup.list);
                    }
                    currentGroup = (currentKey, new List<T2>() { value });
                    continue;
                }
                currentGroup.list.Add(value);
            }
            // Flushes the last run; an empty source yields nothing.
            if (currentGroup.list != null)
            {
                yield return resultSelector(currentGroup.key, currentGroup.list);
            }
        }

        internal static IEnumerable<T> ECPad<T>(this IEnumerable<T> source, Func<int, T> selector, T defaultValue, int count)
        {
            int index = 0;
            foreach (T item in source)
            {
                yield return item;
                index++;
            }
            // Pads by absolute position: two items with count 5 add indices 2, 3, 4; a longer
            // source adds none.
            while (index < count)
            {
                yield return selector == null ? defaultValue : selector(index);
                index++;
            }
        }

    }
}
