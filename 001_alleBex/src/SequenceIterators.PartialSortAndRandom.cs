/*
 * Iterator helpers that keep a bounded ordered prefix of a sequence, produce an endless stream of
 * generated values, and pick random items without repeats. PartialSort holds at most count items
 * and yields only after the source is read. TakeRandom copies the source to an array and shuffles
 * only the prefix it returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static partial class SequenceIterators
    {
        private static IEnumerable<T> PartialSort<T, TKey>(IEnumerable<T> source, int count, Func<T, TKey> keySelector, IComparer<TKey> comparer, IComparer<T> elementComparer)
        {
            // Keys are tracked only when a key selector is given; otherwise items are compared
            // directly with elementComparer.
            List<TKey> keys = keySelector == null ? null : new List<TKey>(count);
            List<T> top = new List<T>(count);
            foreach (T item in source)
            {
                if (keys != null)
                {
                    TKey key = keySelector(item);
                    int? index = InsertSorted(keys, key, comparer, count);
                    if (index.HasValue)
                    {
                        // Dropping the last item before the insert keeps top at most count long
                        // and in step with keys.
                        if (top.Count == count)
                        {
                            top.RemoveAt(count - 1);
                        }
                        top.Insert(index.GetValueOrDefault(), item);
                    }
                }
                else
                {
                    InsertSorted(top, item, elementComparer, count);
                }
            }
            // Nothing is yielded until the whole source is read, so an endless source never
            // produces output.
            foreach (T item in top)
            {
                yield return item;
            }
        }

        public static IEnumerable<T> RandomStream<T>(Random random, Func<Random, T> generator)
        {
            // Never ends on its own, so callers must bound it, for example with Take.
            while (true)
            {
                yield return generator(random);
            }
        }

        public static IEnumerable<T> TakeRandom<T>(this IEnumerable<T> enumerable, int? count, Random random)
        {
            T[] array = enumerable.ToArray(
            );
            int num = count ?? array.Length;
            // Because this is an iterator, the exception appears on the first MoveNext rather than
            // at the call.
            if (array.Length < num)
            {
                throw new ArgumentException("Length is too small", "count");
            }
            int i = 0;
            int num2 = array.Length;
            int last = num2 - 1;
            int num3 = i;
            while (true)
            {
                int num4 = num;
                if (num3 >= num4)
                {
                    break;
                }
                // Random.Next(num2) returns 0..num2-1, so num5 falls in num3..last. With 5 items,
                // step 0 picks from 0..4 and step 1 from 1..4, which makes a partial Fisher-Yates
                // shuffle.
                int num5 = last - random.Next(num2);
                T t = array[num3];
                array[num3] = array[num5];
                array[num5] = t;
                i++;
                num2--;
                num3 = i;
            }
            // A null count shuffles and returns every item, and a negative count returns nothing.
            for (int index = 0; index < num; index++)
            {
                yield return array[index];
            }
        }
    }
}
