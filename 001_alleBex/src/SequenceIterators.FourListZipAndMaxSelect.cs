/*
 * Builds every combination of one item from each of four sequences and passes each combination to
 * the owner's result selector. It also holds comparison helpers for a max-select iterator. The
 * combinations come from one hand-written state machine that walks four nested enumerators in a
 * single loop. It keeps its position in the state field and the item fields between calls, so the
 * caller must drive it through MoveNext and Current in order. Disposal runs innermost first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace alleBex
{
    internal static partial class SequenceIterators
    {
        private sealed partial class ZipBuilder5<TSource, TFirst, TSecond, TThird, TResult>
        {
            private sealed partial class CrossJoinEnumerator : IEnumerable<TResult>, IEnumerable, IEnumerator<TResult>, IEnumerator, IDisposable
            {
                /// <summary>
                /// Advances to the next combination. The first call sets up the inner sequences and
                /// the outermost enumerator. Each later call resumes at the innermost level, and
                /// the loop climbs up or dives down through the levels until it produces a result
                /// or runs out.
                /// </summary>
                bool IEnumerator.MoveNext()
                {
                    // Set just before each normal return, so the finally block can tell a thrown
                    // exception from a planned exit.
                    bool completed = false;
                    bool result;
                    try
                    {
                        int currentState = state;
                        ZipBuilder5<TSource, TFirst, TSecond, TThird, TResult> owner = Owner;
                        int level;
                        // A nonzero state means setup has already run: this is either a resumption
                        // after a yielded value or a call on a finished or disposed enumerator.
                        if (currentState != 0)
                        {
                            // Any nonzero state other than the post-yield one returns straight
                            // away without touching the enumerators.
                            if (currentState != ResourceData.ReadInt32(125980))
                            {
                                result = ResourceData.ReadInt32(125984) != 0;
                                completed = true;
                                return result;
                            }
                            // The last value came from the innermost level, so the walk resumes
                            // there and pulls the next item of the fourth enumerator.
                            state = ResourceData.ReadInt32(126028);
                            level = 4;
                        }
                        else
                        {
                            state = ResourceData.ReadInt32(125988);
                            // The three inner sequences are wrapped once here and then enumerated
                            // again for every outer item. The scope captured for each one may be
                            // null, which the disposal helpers check for.
                            this.firstSequence = AsyncHelpers.Memoize<TFirst>(owner.First);
                            this.firstSequenceScope = DisposableCaster.TryCast(this.firstSequence);
                            state = ResourceData.ReadInt32(125992);
                            this.secondSequence = AsyncHelpers.Memoize<TSecond>(owner.Second);
                            this.secondSequenceScope = DisposableCaster.TryCast(this.secondSequence);
                            state = ResourceData.ReadInt32(125996);
                            this.thirdSequence = AsyncHelpers.Memoize<TThird>(owner.Third);
                            this.thirdSequenceScope = DisposableCaster.TryCast(this.thirdSequence);
                            state = ResourceData.ReadInt32(126000);
                            // The outermost level walks owner.Fifth, while the three wrapped
                            // sequences supply levels two to four.
                            this.firstEnumerator = owner.Fifth.GetEnumerator();
                            state = ResourceData.ReadInt32(126004);
                            level = 1;
                        }

                        // Level 1 is the outermost and level 4 the innermost. For example, with
                        // Fifth = {a, b}, First = {x} and Second = Third = {1, 2}, the results run
                        // a-x-1-1, a-x-1-2, a-x-2-1, a-x-2-2, then the same four for b, so the
                        // last sequence varies fastest.
                        while (level > 0)
                        {
                            if (level == 4)
                            {
                                // Yielding only happens at level 4, once items from all four
                                // levels are in hand.
                                if (EnumeratorHelper.MoveNext(this.fourthEnumerator))
                                {
                                    TThird item4 = this.fourthEnumerator.Current;
                                    this.current = owner.resultSelector(this.item1, this.item2, this.item3, item4);
                                    state = ResourceData.ReadInt32(126020);
                                    result = ResourceData.ReadInt32(126024) != 0;
                                    completed = true;
                                    return result;
                                }
                                // When the innermost enumerator runs out, it is disposed and the
                                // level-3 item is cleared so the finished value is not held.
                                // Control then moves back up to level 3 to fetch the next item
                                // there.
                                this.DisposeFourthEnumerator();
                                this.fourthEnumerator = null;
                                this.item3 = default(TSecond);
                                level = 3;
                            }
                            else if (level == 3)
                            {
                                if (EnumeratorHelper.MoveNext(this.thirdEnumerator))
                                {
                                    this.item3 = this.thirdEnumerator.Current;
                                    // A fresh enumerator starts the third sequence from its
                                    // beginning for each new level-3 item.
                                    this.fourthEnumerator = this.thirdSequence.GetEnumerator();
                                    state = ResourceData.ReadInt32(126016);
                                    level = 4;
                                }
                                else
                                {
                                    this.DisposeThirdEnumerator();
                                    this.thirdEnumerator = null;
                                    this.item2 = default(TFirst);
                                    level = 2;
                                }
                            }
                            else if (level == 2)
                            {
                                if (EnumeratorHelper.MoveNext(this.secondEnumerator))
                                {
                                    this.item2 = this.secondEnumerator.Current;
                                    // Each new level-2 item restarts the second sequence from the
                                    // top.
                                    this.thirdEnumerator = this.secondSequence.GetEnumerator();
                                    state = ResourceData.ReadInt32(126012);
                                    level = 3;
                                }
                                else
                                {
                                    this.DisposeSecondEnumerator();
                                    this.secondEnumerator = null;
                                    this.item1 = default(TSource);
                                    level = 1;
                                }
                            }
                            else
                            {
                                if (EnumeratorHelper.MoveNext(this.firstEnumerator))
                                {
                                    this.item1 = this.firstEnumerator.Current;
                                    // Each new outermost item restarts the first sequence, which
                                    // is what makes the output a full cross product.
                                    this.secondEnumerator = this.firstSequence.GetEnumerator();
                                    state = ResourceData.ReadInt32(126008);
                                    level = 2;
                                }
                                else
                                {
                                    this.DisposeFirstEnumerator();
                                    this.firstEnumerator = null;
                                    // Level 0 ends the loop only after the outermost enumerator is
                                    // exhausted, and by then all inner enumerators have already
                                    // been disposed.
                                    level = 0;
                                }
                            }
                        }

                        // The sequence scopes are released in the reverse of the order they were
                        // acquired. Each field is then set to DisposableRegistry.Disposable so it
                        // no longer points at the released scope.
                        this.DisposeThirdSequence();
                        this.thirdSequenceScope = DisposableRegistry.Disposable;
                        this.DisposeSecondSequence();
                        this.secondSequenceScope = DisposableRegistry.Disposable;
                        this.DisposeFirstSequence();
                        this.firstSequenceScope = DisposableRegistry.Disposable;
                        result = ResourceData.ReadInt32(126032) != 0;
                        completed = true;
                    }
                    finally
                    {
                        // This path is reached only when an exception escapes the try block, so
                        // the enumerator disposes itself before the exception reaches the caller.
                        if (!completed)
                        {
                            ((IDisposable)this).Dispose();
                        }
                    }
                    return result;
                }

                private void DisposeFirstSequence()
                {
                    // Each disposal helper first sets the state to its own value and then disposes
                    // its target only if that target is non-null. This lets a partly set-up
                    // enumerator be cleaned up.
                    state = ResourceData.ReadInt32(126036);
                    if (this.firstSequenceScope != null)
                    {
                        EnumeratorDisposal.Dispose(this.firstSequenceScope);
                    }
                }

                private void DisposeSecondSequence()
                {
                    state = ResourceData.ReadInt32(126040);
                    if (this.secondSequenceScope != null)
                    {
                        EnumeratorDisposal.Dispose(this.secondSequenceScope);
                    }
                }

                private void DisposeThirdSequence()
                {
                    state = ResourceData.ReadInt32(126044);
                    if (this.thirdSequenceScope != null)
                    {
                        EnumeratorDisposal.Dispose(this.thirdSequenceScope);
                    }
                }

                private void DisposeFirstEnumerator()
                {
                    state = ResourceData.ReadInt32(126048);
                    if (this.firstEnumerator != null)
                    {
                        EnumeratorDisposal.Dispose(this.firstEnumerator);
                    }
                }

                private void DisposeSecondEnumerator()
                {
                    state = ResourceData.ReadInt32(126052);
                    if (this.secondEnumerator != null)
                    {
                        EnumeratorDisposal.Dispose(this.secondEnumerator);
                    }
                }

                private void DisposeThirdEnumerator()
                {
                    state = ResourceData.ReadInt32(126056);
                    if (this.thirdEnumerator != null)
                    {
                        EnumeratorDisposal.Dispose(this.thirdEnumerator);
                    }
                }

                private void DisposeFourthEnumerator()
                {
                    state = ResourceData.ReadInt32(126060);
                    if (this.fourthEnumerator != null)
                    {
                        EnumeratorDisposal.Dispose(this.fourthEnumerator);
                    }
                }

                TResult IEnumerator<TResult>.Current
                {
                    [DebuggerHidden]
                    get
                    {
                        // Returns the value stored by the last MoveNext that produced a result.
                        // Before the first result it holds whatever the field was initialized
                        // with.
                        return this.current;
                    }
                }

                [DebuggerHidden]
                void IEnumerator.Reset()
                {
                    // Rewinding is not supported. A caller that needs to start over must call
                    // GetEnumerator again.
                    throw ExceptionFactory.Create();
                }

                object IEnumerator.Current
                {
                    [DebuggerHidden]
                    get
                    {
                        return this.current;
                    }
                }

                [DebuggerHidden]
                IEnumerator<TResult> IEnumerable<TResult>.GetEnumerator()
                {
                    CrossJoinEnumerator enumerator;
                    // The instance hands out itself only when it is still in its initial state and
                    // the check against DefaultValues.Get matches initialThreadId. In every other
                    // case a separate enumerator is created, so concurrent iterations do not share
                    // position fields.
                    if (this.state == ResourceData.ReadInt32(126064) && this.initialThreadId == DefaultValues.Get())
                    {
                        this.state = ResourceData.ReadInt32(126068);
                        enumerator = this;
                    }
                    else
                    {
                        // The new instance shares only Owner, which means it reads the same four
                        // sequences and the same result selector.
                        enumerator = new CrossJoinEnumerator(ResourceData.ReadInt32(126072));
                        enumerator.Owner = this.Owner;
                    }
                    return enumerator;
                }

                [DebuggerHidden]
                IEnumerator IEnumerable.GetEnumerator()
                {
                    return ((IEnumerable<TResult>)this).GetEnumerator();
                }
            }
        }

        private sealed partial class MaxSelectIterator<T>
        {
            /// <summary>
            /// Used by both IsLess and IsGreater. It must be set before either one is called.
            /// </summary>
            public IComparer<T> Comparer;
            public Func<T, T, bool> Equality;

            internal bool IsLess(T left, T right)
            {
                // The arguments are passed as right then left, so the comparer judges right
                // against left, and the sign test reads from that side.
                return this.Comparer.Compare(right, left) < ResourceData.ReadInt32(113720);
            }

            internal bool IsGreater(T left, T right)
            {
                // Uses the same reversed argument order as IsLess, with the opposite comparison
                // against its threshold.
                return this.Comparer.Compare(right, left) > ResourceData.ReadInt32(113724);
            }

            internal IEnumerable<T> Flatten(IEnumerable<IEnumerable<T>> sourceSequences)
            {
                // Nothing is enumerated here. The returned object only records this iterator and
                // the source sequences, and the work starts when it is iterated.
                return new MaxSelectEnumerator(ResourceData.ReadInt32(113728))
                {
                    Owner = this,
                    Sources = sourceSequences
                };
            }

            private sealed partial class MaxSelectEnumerator : IEnumerable<T>, IEnumerable, IEnumerator<T>, IEnumerator, IDisposable
            {
                private int state;
                private T current;
                private int initialThreadId;
                private IEnumerable<IEnumerable<T>> sourceSequences;
                /// <summary>
                /// Set by Flatten through the object initializer. It is a separate field from the
                /// private sourceSequences.
                /// </summary>
                public IEnumerable<IEnumerable<T>> Sources;
                public MaxSelectIterator<T> Owner;
                private EnumeratorGroup<T> iteratorsWrapper;
                /// <summary>
                /// Holds the enumerators of the source sequences. bestIndex is an integer index
                /// into a collection like this one.
                /// </summary>
                private List<IEnumerator<T>> enumerators;
                private int bestIndex;
            }
        }
    }
}
