using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    // Members of SequenceIterators that first-commit callers use under names no piece defines and
    // that no existing member stands for (/work/renames.md lists the names pointed at existing
    // members).
    internal static partial class SequenceIterators
    {
        /// <summary>
        /// One result for every pair of an item of first with an item of second, the items of
        /// second varying fastest. Second is read once and kept, so it may be a one-pass sequence.
        /// </summary>
        public static IEnumerable<TResult> CrossJoin<T1, T2, TResult>(IEnumerable<T1> first, IEnumerable<T2> second, Func<T1, T2, TResult> resultSelector)
        {
            List<T2> seconds = null;
            foreach (T1 item1 in first)
            {
                if (seconds == null)
                {
                    seconds = second.ToList();
                }
                foreach (T2 item2 in seconds)
                {
                    yield return resultSelector(item1, item2);
                }
            }
        }

        /// <summary>
        /// The items without the last count of them (all of them when count is 0 or less).
        /// </summary>
        public static IEnumerable<T> SkipLast<T>(IEnumerable<T> source, int count)
        {
            if (count <= 0)
            {
                foreach (T item in source)
                {
                    yield return item;
                }
                yield break;
            }
            Queue<T> held = new Queue<T>(count + 1);
            foreach (T item in source)
            {
                held.Enqueue(item);
                if (held.Count > count)
                {
                    yield return held.Dequeue();
                }
            }
        }

        /// <summary>
        /// The items ordered by the key, greatest first; items with equal keys keep their order.
        /// </summary>
        public static IOrderedEnumerable<T> SortByDescending<T, TKey>(IEnumerable<T> source, Func<T, TKey> keySelector) => source.OrderByDescending(keySelector);

        /// <summary>
        /// Pairs the items of two sequences by position through the selector, stopping at the end
        /// of the shorter one (the two-sequence form of the Zip overloads; not an extension, so it
        /// does not compete with Enumerable.Zip).
        /// </summary>
        public static IEnumerable<TResult> Zip<TFirst, TSecond, TResult>(IEnumerable<TFirst> first, IEnumerable<TSecond> second, Func<TFirst, TSecond, TResult> resultSelector) =>
            Enumerable.Zip(first, second, resultSelector);
    }
}
