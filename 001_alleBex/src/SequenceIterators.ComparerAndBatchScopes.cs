/*
 * Nested helper classes hold the state for sequence operations and run their logic against it.
 * ComparerScope tests items against a stored value with a stored comparer. PipelineScope splits a
 * source at predicate matches and hands each group to a selector. ContainsScope steps a shared
 * enumerator once per call. BatchScope buffers its source and yields lists built from it.
 */
namespace alleBex
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal static partial class SequenceIterators
    {
        private sealed class ComparerScope<TSource, TResult>
        {
            public IEqualityComparer<TSource> Comparer;
            public TSource Value;

            internal bool Matches(TSource item)
            {
                return Comparer.Equals(item, Value);
            }
        }

        private sealed class PipelineScope<TSource, TResult>
        {
            public int SkipCount;
            public Func<IEnumerable<TSource>, TResult> ResultSelector;
            public IEnumerable<TSource> Source;
            public Func<TSource, bool> Predicate;

            /// <summary>
            /// With SkipCount 0 the whole source goes to ResultSelector once, unenumerated.
            /// Otherwise each matching item, while splits remain, closes the current group and is
            /// dropped. Later matches stay in the last group. Example: SkipCount 1, predicate x==0,
            /// source 1,0,2,0,3 gives [1], then [2,0,3].
            /// </summary>
            internal IEnumerable<TResult> Enumerate()
            {
                if (SkipCount == 0)
                {
                    yield return ResultSelector(Source);
                    yield break;
                }

                var remaining = SkipCount;
                List<TSource> items = null;

                foreach (var item in Source)
                {
                    if (remaining > 0 && Predicate(item))
                    {
                        yield return ResultSelector(items ?? Enumerable.Empty<TSource>());
                        remaining--;
                        items = null;
                    }
                    else
                    {
                        if (items == null)
                        {
                            items = new List<TSource>();
                        }

                        items.Add(item);
                    }
                }

                // A source ending on a split produces no trailing empty group.
                if (items != null && items.Count > 0)
                {
                    yield return ResultSelector(items);
                }
            }
        }

        private sealed class ContainsScope<T>
        {
            public IEnumerator<T> Source;
            public IEqualityComparer<T> Comparer;

            /// <summary>
            /// Each call consumes one element, so successive calls compare successive elements;
            /// once the enumerator is exhausted, calls return false.
            /// </summary>
            internal bool Contains(T item)
            {
                if (Source.MoveNext())
                {
                    return Comparer.Equals(Source.Current, item);
                }

                return false;
            }
        }

        private sealed partial class BatchScope<T>
        {
            public IEnumerable<T> Source;

            /// <summary>
            /// The order is the empty list, then what Subsets yields for each index from 1 to
            /// size-1, then the buffer itself. An empty source yields only the empty list; a
            /// one-item source yields the empty list and then that item.
            /// </summary>
            internal IEnumerable<IList<T>> Batch()
            {
                var buffer = Source.ToList();
                var size = buffer.Count;

                yield return new List<T>();

                if (size == 0)
                {
                    yield break;
                }

                for (int index = 1; index < size; index++)
                {
                    foreach (var subset in Subsets(buffer, index))
                    {
                        yield return subset;
                    }
                }

                yield return buffer;
            }
        }
    }
}
