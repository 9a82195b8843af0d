/*
 * Two lazy sequence helpers share one pattern: an object that is first an enumerable and becomes
 * its own enumerator, tracked by an integer state, with its owner object holding the inputs and
 * delegates. The max-select enumerator walks several sources at once. On each step it yields the
 * current head that wins the owner's precedence test and then advances only the source that
 * supplied it, dropping sources as they run out. The cross-join part holds five sources and a
 * five-argument result selector. Its enumerator releases nested levels from the deepest inward,
 * choosing which levels to release from its current state.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.UI;
using alleBex.DuctTakeOffRun;
using System;
using System.CodeDom;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace alleBex
{
    internal static partial class SequenceIterators
    {
        private sealed partial class MaxSelectIterator<T>
        {
            private sealed partial class MaxSelectEnumerator : IEnumerable<T>, IEnumerator<T>
            {
                /// <summary>
                /// The state passed in sets the role: -2 marks an object still waiting for its
                /// first GetEnumerator call, and 0 marks one ready to enumerate. The creating
                /// thread is recorded so GetEnumerator can hand back this same object only on that
                /// thread.
                /// </summary>
                public MaxSelectEnumerator(int state)
                {
                    this.state = state;
                    initialThreadId = Environment.CurrentManagedThreadId;
                }

                /// <summary>
                /// Only states -3 (enumerators open inside MoveNext) and 1 (a value yielded) hold
                /// open source enumerators; in every other state there is nothing to release.
                /// </summary>
                void IDisposable.Dispose()
                {
                    if (state == -3 || state == 1)
                    {
                        DisposeIterators();
                    }
                }

                bool IEnumerator.MoveNext()
                {
                    bool handled = false;
                    try
                    {
                        // The first call opens one enumerator per source and primes each one.
                        // Walking from the end lets RemoveAt drop an exhausted source without
                        // shifting the indices still to be visited.
                        if (state == 0)
                        {
                            // While the group is being built the state is -1, so if that fails,
                            // Dispose finds nothing to release.
                            state = -1;
                            iteratorsWrapper = new EnumeratorGroup<T>(Materialize(sourceSequences.Select(sequence => sequence.GetEnumerator())));
                            state = -3;
                            enumerators = iteratorsWrapper.Iterators;
                            for (int i = enumerators.Count - 1; i >= 0; i--)
                            {
                                if (!enumerators[i].MoveNext())
                                {
                                    iteratorsWrapper.RemoveAt(i);
                                }
                            }
                        }
                        else if (state == 1)
                        {
                            // Later calls advance only the source that supplied the last value;
                            // every other source keeps its current head.
                            state = -3;
                            if (!enumerators[bestIndex].MoveNext())
                            {
                                iteratorsWrapper.RemoveAt(bestIndex);
                            }
                        }
                        else
                        {
                            handled = true;
                            return false;
                        }

                        // Index 0 starts as the winner and is replaced only when
                        // PrecedenceFunc(best, candidate) returns true, so on a tie the earlier
                        // source wins. Example with a function that returns true when the
                        // candidate is larger: the sources [1,4], [3] and [2] yield 3, then 2,
                        // then 1, then 4, because only the current heads are compared.
                        if (enumerators.Count > 0)
                        {
                            bestIndex = 0;
                            T best = iteratorsWrapper[0].Current;
                            for (int i = 1; i < enumerators.Count; i++)
                            {
                                T candidate = iteratorsWrapper[i].Current;
                                if (Owner.PrecedenceFunc(best, candidate))
                                {
                                    bestIndex = i;
                                    best = candidate;
                                }
                            }

                            current = best;
                            state = 1;
                            handled = true;
                            return true;
                        }

                        // No source has an item left, so the group is released and enumeration
                        // ends.
                        DisposeIterators();
                        handled = true;
                        return false;
                    }
                    finally
                    {
                        // handled stays false only when an exception escapes, so the open
                        // enumerators are released before the exception propagates.
                        if (!handled)
                        {
                            ((IDisposable)this).Dispose();
                        }
                    }
                }

                private void DisposeIterators()
                {
                    // Setting -1 before releasing makes a repeated Dispose a no-op, because
                    // Dispose acts only in states -3 and 1.
                    state = -1;
                    if (iteratorsWrapper != null)
                    {
                        iteratorsWrapper.Dispose();
                    }
                }

                T IEnumerator<T>.Current
                {
                    get
                    {
                        return current;
                    }
                }

                void IEnumerator.Reset()
                {
                    // To enumerate again, call GetEnumerator for a new enumerator.
                    throw new NotSupportedException();
                }

                object IEnumerator.Current
                {
                    get
                    {
                        return current;
                    }
                }

                IEnumerator<T> IEnumerable<T>.GetEnumerator()
                {
                    MaxSelectEnumerator enumerator;
                    // The object returns itself only once, from its -2 state and on the creating
                    // thread. Any other call gets a new enumerator in state 0 with the same Owner,
                    // so concurrent or repeated enumerations keep separate positions.
                    if (state == -2 && initialThreadId == Environment.CurrentManagedThreadId)
                    {
                        state = 0;
                        enumerator = this;
                    }
                    else
                    {
                        enumerator = new MaxSelectEnumerator(0);
                        enumerator.Owner = Owner;
                    }

                    enumerator.sourceSequences = Sources;
                    return enumerator;
                }

                IEnumerator IEnumerable.GetEnumerator()
                {
                    return ((IEnumerable<T>)this).GetEnumerator();
                }
            }
        }

        private sealed partial class CrossJoinIterator<T1, T2, T3, T4, T5, TResult>
        {
            public IEnumerable<T2> First;
            public IEnumerable<T3> Second;
            public IEnumerable<T4> Third;
            public IEnumerable<T5> Fourth;
            public IEnumerable<T1> Fifth;
            public Func<T1, T2, T3, T4, T5, TResult> resultSelector;

            internal IEnumerable<TResult> CrossJoin()
            {
                // Nothing is enumerated here. The -2 state marks the returned object as an
                // enumerable waiting for GetEnumerator.
                return new CrossJoinEnumerator(-2) { Owner = this };
            }

            private sealed partial class CrossJoinEnumerator : IEnumerable<TResult>, IEnumerator<TResult>
            {
                private int state;
                private TResult current;
                private int initialThreadId;
                public CrossJoinIterator<T1, T2, T3, T4, T5, TResult> Owner;
                private IEnumerable<T2> secondSource;
                private IEnumerable<T3> thirdSource;
                private IEnumerable<T4> fourthSource;
                private IEnumerable<T5> fifthSource;
                private IDisposable secondDisposable;
                private IDisposable thirdDisposable;
                private IDisposable fourthDisposable;
                private IDisposable fifthDisposable;
                private IEnumerator<T1> firstEnumerator;
                private T1 firstItem;
                private IEnumerator<T2> secondEnumerator;
                private T2 secondItem;
                private IEnumerator<T3> thirdEnumerator;
                private T3 thirdItem;
                private IEnumerator<T4> fourthEnumerator;
                private T4 fourthItem;
                private IEnumerator<T5> fifthEnumerator;

                public CrossJoinEnumerator(int state)
                {
                    this.state = state;
                    initialThreadId = Environment.CurrentManagedThreadId;
                }

                void IDisposable.Dispose()
                {
                    // Starts at level 1, and the recursion reaches every deeper level the current
                    // state still holds open.
                    ReleaseFrom(1, state);
                }

                /// <summary>
                /// Level L is released when the state is 1, or when the state lies between -11 and
                /// -(L+2). Example: state -5 passes levels 1, 2 and 3 and stops at 4, so levels 3,
                /// 2 and 1 are released in that order. States 0 and -2 release nothing.
                /// </summary>
                private void ReleaseFrom(int level, int currentState)
                {
                    if (level > 9)
                    {
                        return;
                    }

                    // The range test is monotone in level, so once one level fails, no deeper
                    // level would pass either, and returning here is enough.
                    if (currentState != 1 && (currentState > -(level + 2) || currentState < -11))
                    {
                        return;
                    }

                    // Deeper levels are released first. Releasing this level in finally makes the
                    // outer levels still run if an inner release throws.
                    try
                    {
                        ReleaseFrom(level + 1, currentState);
                    }
                    finally
                    {
                        ReleaseLevel(level);
                    }
                }

                private void ReleaseLevel(int level)
                {
                    // Levels outside 1 to 9 match no case and do nothing.
                    switch (level)
                    {
                        case 1:
                            ReleaseLevel1();
                            break;
                        case 2:
                            ReleaseLevel2();
                            break;
                        case 3:
                            ReleaseLevel3();
                            break;
                        case 4:
                            ReleaseLevel4();
                            break;
                        case 5:
                            ReleaseLevel5();
                            break;
                        case 6:
                            ReleaseLevel6();
                            break;
                        case 7:
                            ReleaseLevel7();
                            break;
                        case 8:
                            ReleaseLevel8();
                            break;
                        case 9:
                            ReleaseLevel9();
                            break;
                    }
                }
            }
        }
    }
}
