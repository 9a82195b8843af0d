/*
 * Lazily yields every combination of items from seven sequences, passing each combination to
 * resultSelector. Fifth is the outermost sequence; the other six are memoized because the inner
 * loops walk them again and again.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static partial class SequenceIterators
    {
        private sealed partial class ZipBuilder8<T1, T2, T3, T4, T5, T6, T7, TResult>
        {
            /// <summary>
            /// Nothing runs until the first MoveNext, and the using scopes close when the loops
            /// finish or the enumerator is disposed. With 2 items in Fifth and 3 in each other
            /// sequence, it yields 2×3^6 = 1458 results.
            /// </summary>
            private IEnumerable<TResult> Enumerate()
            {
                // These are locals so the same objects are both iterated and handed to TryCast for
                // disposal.
                IEnumerable<T2> memo2;
                IEnumerable<T3> memo3;
                IEnumerable<T4> memo4;
                IEnumerable<T5> memo5;
                IEnumerable<T6> memo6;
                IEnumerable<T7> memo7;

                // Each inner sequence is walked once per combination of the items outside it, so
                // an empty one yields no results at all.
                using (DisposableCaster.TryCast(memo2 = SequenceConverter.Memoize(First)))
                using (DisposableCaster.TryCast(memo3 = SequenceConverter.Memoize(Second)))
                using (DisposableCaster.TryCast(memo4 = SequenceConverter.Memoize(Third)))
                using (DisposableCaster.TryCast(memo5 = SequenceConverter.Memoize(Fourth)))
                using (DisposableCaster.TryCast(memo6 = SequenceConverter.Memoize(Sixth)))
                using (DisposableCaster.TryCast(memo7 = SequenceConverter.Memoize(Seventh)))
                {
                    // Fifth is walked once; the last list varies fastest.
                    foreach (var item1 in Fifth)
                    foreach (var item2 in memo2)
                    foreach (var item3 in memo3)
                    foreach (var item4 in memo4)
                    foreach (var item5 in memo5)
                    foreach (var item6 in memo6)
                    foreach (var item7 in memo7)
                        yield return resultSelector(item1, item2, item3, item4, item5, item6, item7);
                }
            }
        }
    }
}
