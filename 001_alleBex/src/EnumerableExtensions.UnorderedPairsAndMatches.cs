/*
 * Extension methods that pair or match sequence items: one yields each unordered pair once, one
 * greedily pairs outer items with inner items so each inner item is used at most once, and one
 * lifts struct items to nullable. All are lazy iterators, and sources are buffered when
 * enumeration begins.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Interop;

namespace alleBex
{
    internal static partial class EnumerableExtensions
    {






        // yields every unordered pair of the items
        public static IEnumerable<(T, T)> SelectComparable<T>(this IEnumerable<T> pGrouping)
        {
            T[] items = pGrouping.ToArray();
            // The last item has no later partner, so i stops one short; for a, b, c this yields
            // (a,b), (a,c), (b,c), and fewer than two items yield nothing.
            for (int i = 0; i < items.Length - 1; i++)
            {
                for (int j = i + 1; j < items.Length; j++)
                {
                    yield return (items[i], items[j]);
                }
            }
        }
        // matches every outer item with the first unused inner item the selector accepts
        public static IEnumerable<TResult> SelectMatches<TOuter, TInner, TResult>(this IEnumerable<TOuter> outerSource, IEnumerable<TInner> innerSource, Func<TOuter, TInner, (TResult, bool)> selector)
        {
            List<TInner> innerList = innerSource.ToList();
            foreach (TOuter outer in outerSource)
            {
                for (int index = 0; index < innerList.Count; index++)
                {
                    (TResult result, bool matched) = selector(outer, innerList[index]);
                    if (matched)
                    {
                        yield return result;
                        // Removing the match keeps later outer items from reusing it, and break
                        // stops the scan because RemoveAt shifts the remaining indices; an outer
                        // item with no match yields nothing.
                        innerList.RemoveAt(index);
                        break;
                    }
                }
            }
        }
        // yields the items as nullable values
        public static IEnumerable<T?> SelectByValue<T>(this IEnumerable<T> pGrouping) where T : struct
        {
            foreach (var item in pGrouping)
            {
                yield return item;
            }
        }


    }
}
