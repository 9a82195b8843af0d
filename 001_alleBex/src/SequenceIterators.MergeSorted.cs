/*
 * Lazily merges two key-ordered sequences into one stream in a single forward pass: the item with
 * the smaller key is passed through its own selector, and items with equal keys are combined by
 * ResultSelector. If both inputs ascend under the comparer, so does the output. Both enumerators
 * are disposed when enumeration finishes or the iterator is disposed.
 */
using System;
using System.Collections.Generic;
namespace alleBex
{
    internal static partial class SequenceIterators
    {
        private sealed partial class MergeJoinQuery<TOuter, TInner, TKey, TResult>
        {
            /// <summary>
            /// All seven fields are read only when MergeSorted is enumerated, so they must be set
            /// before the first MoveNext.
            /// </summary>
            public IEnumerable<TOuter> Outer;
            public IEnumerable<TInner> Inner;
            public Func<TOuter, TKey> OuterKeySelector;
            public Func<TInner, TKey> InnerKeySelector;
            public Func<TOuter, TResult> OuterSelector;
            public Func<TInner, TResult> InnerSelector;
            public Func<TOuter, TInner, TResult> ResultSelector;

            internal IEnumerable<TResult> MergeSorted(IComparer<TKey> comparer)
            {
                using (var outerEnumerator = Outer.GetEnumerator())
                using (var innerEnumerator = Inner.GetEnumerator())
                {
                    // Prime both enumerators, since each flag marks whether its Current may be
                    // read.
                    var hasOuter = outerEnumerator.MoveNext();
                    var hasInner = innerEnumerator.MoveNext();
                    while (hasOuter || hasInner)
                    {
                        if (hasOuter && hasInner)
                        {
                            var outerItem = outerEnumerator.Current;
                            var outerKey = OuterKeySelector(outerItem);
                            var innerItem = innerEnumerator.Current;
                            var innerKey = InnerKeySelector(innerItem);
                            // With outer keys 1,3 and inner keys 2,3 this yields OuterSelector(1),
                            // InnerSelector(2), then ResultSelector(3,3).
                            var comparison = comparer.Compare(outerKey, innerKey);
                            if (comparison < 0)
                            {
                                yield return OuterSelector(outerItem);
                                hasOuter = outerEnumerator.MoveNext();
                            }
                            else if (comparison > 0)
                            {
                                yield return InnerSelector(innerItem);
                                hasInner = innerEnumerator.MoveNext();
                            }
                            else
                            {
                                // Both sides advance, so repeated keys pair one-to-one in order;
                                // with outer 5,5 and inner 5 the second outer 5 goes through
                                // OuterSelector.
                                yield return ResultSelector(outerItem, innerItem);
                                hasOuter = outerEnumerator.MoveNext();
                                hasInner = innerEnumerator.MoveNext();
                            }
                        }
                        else if (hasInner)
                        {
                            // Once one side is exhausted, the remaining side is drained through
                            // its own selector.
                            yield return InnerSelector(innerEnumerator.Current);
                            hasInner = innerEnumerator.MoveNext();
                        }
                        else
                        {
                            yield return OuterSelector(outerEnumerator.Current);
                            hasOuter = outerEnumerator.MoveNext();
                        }
                    }
                }
            }
        }
    }
}
