/*
 * Produces every combination of one item from each of eight sequences and passes each combination
 * to selector, so the result is a nested cross product rather than a pairing by position. Sources
 * two through eight are each wrapped once by AsyncHelpers.Memoize, and those wrappers are iterated
 * again and again inside the loops, while source1 is walked a single time on the outside.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static partial class SequenceIterators
    {
        private sealed partial class SequenceSource<T1, T2, T3, T4, T5, T6, T7, T8, TResult>
        {
            /// <summary>
            /// As an iterator, none of this body runs until the first MoveNext; the number of
            /// results is the product of the eight lengths, so any empty source yields nothing.
            /// </summary>
            private IEnumerable<TResult> Enumerate()
            {
                IEnumerable<T2> second;
                IEnumerable<T3> third;
                IEnumerable<T4> fourth;
                IEnumerable<T5> fifth;
                IEnumerable<T6> sixth;
                IEnumerable<T7> seventh;
                IEnumerable<T8> eighth;

                // Whatever TryCast returns for each wrapper is disposed when enumeration ends or
                // the enumerator is disposed early, with eighth's disposed first.
                using (DisposableCaster.TryCast(second = AsyncHelpers.Memoize<T2>(source2)))
                using (DisposableCaster.TryCast(third = AsyncHelpers.Memoize<T3>(source3)))
                using (DisposableCaster.TryCast(fourth = AsyncHelpers.Memoize<T4>(source4)))
                using (DisposableCaster.TryCast(fifth = AsyncHelpers.Memoize<T5>(source5)))
                using (DisposableCaster.TryCast(sixth = AsyncHelpers.Memoize<T6>(source6)))
                using (DisposableCaster.TryCast(seventh = AsyncHelpers.Memoize<T7>(source7)))
                using (DisposableCaster.TryCast(eighth = AsyncHelpers.Memoize<T8>(source8)))
                {
                    foreach (T1 item1 in source1)
                    {
                        foreach (T2 item2 in second)
                        {
                            foreach (T3 item3 in third)
                            {
                                foreach (T4 item4 in fourth)
                                {
                                    foreach (T5 item5 in fifth)
                                    {
                                        foreach (T6 item6 in sixth)
                                        {
                                            foreach (T7 item7 in seventh)
                                            {
                                                foreach (T8 item8 in eighth)
                                                {
                                                    // The eighth item changes fastest and item1 slowest,
                                                    // like an odometer, and selector runs once per
                                                    // result, only as each one is requested.
                                                    yield return selector(item1, item2, item3, item4, item5, item6, item7, item8);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
