using System;
using System.Collections;
using System.Collections.Generic;

namespace alleBex
{
    internal static partial class SequenceIterators
    {
        /// <summary>
        /// Wraps a sequence so Action runs on each item just before that item is yielded; because
        /// the iterator is lazy, the action fires only as the consumer pulls items, and again on
        /// every re-enumeration.
        /// </summary>
        private sealed class PipeClosure<T>
        {
            public IEnumerable<T> Source;
            public Action<T> Action;

            internal IEnumerable<T> Iterate()
            {
                foreach (T item in Source)
                {
                    Action(item);
                    yield return item;
                }
            }
        }

        private sealed class PreScanClosure<T>
        {
            public T Seed;
            public IEnumerable<T> Source;
            public Func<T, T, T> Accumulator;

            /// <summary>
            /// Yields Seed and then each running total, one value per source item; an item is
            /// folded in only after the next one is found, so the last item is never accumulated.
            /// Example with seed 0, source 1, 2, 3 and addition: yields 0, then 0+1=1, then 1+2=3,
            /// and stops. An empty source yields nothing, not even Seed.
            /// </summary>
            internal IEnumerable<T> Iterate()
            {
                T aggregator = Seed;
                using (IEnumerator<T> enumerator = Source.GetEnumerator())
                {
                    if (!enumerator.MoveNext())
                    {
                        yield break;
                    }
                    yield return aggregator;
                    T item = enumerator.Current;
                    while (enumerator.MoveNext())
                    {
                        aggregator = Accumulator(aggregator, item);
                        yield return aggregator;
                        item = enumerator.Current;
                    }
                }
            }
        }

        private sealed class RandomMaxClosure
        {
            public int MaxValue;

            internal int Next(Random random)
            {
                // The result lies from 0 up to MaxValue, exclusive.
                return random.Next(MaxValue);
            }
        }

        private sealed class RandomRangeClosure
        {
            public int MinValue;
            public int MaxValue;

            internal int Next(Random random)
            {
                // MinValue is inclusive and MaxValue is exclusive.
                return random.Next(MinValue, MaxValue);
            }
        }

        private sealed partial class BatchClosure<TSource, TResult>
        {
            public IEnumerable<TSource> Source;
            public int Size;
            public Func<TSource[], TResult> ResultSelector;

            internal IEnumerable<TResult> Iterate()
            {
                // The iterator reaches Source, Size and ResultSelector through Owner, and its
                // starting state comes from ResourceData.
                return new BatchIterator(ResourceData.ReadInt32(113676)) { Owner = this };
            }

            private sealed partial class BatchIterator : IEnumerable<TResult>, IEnumerable, IEnumerator<TResult>, IEnumerator, IDisposable
            {
                private int state;
                private TResult current;
                private int initialThreadId;
                public BatchClosure<TSource, TResult> Owner;
                private IEnumerator<TSource> sourceEnumerator;

                public BatchIterator(int state)
                {
                    this.state = state;
                    initialThreadId = Environment.CurrentManagedThreadId;
                }

                void IDisposable.Dispose()
                {
                    int currentState = state;
                    // CleanUp runs only in the two states compared here; in any other state
                    // Dispose releases nothing.
                    if (currentState == ResourceData.ReadInt32(125156) || currentState == ResourceData.ReadInt32(125160))
                    {
                        CleanUp();
                    }
                }
            }
        }
    }
}
