/*
 * Gives the sequence helpers their hand-written iterator classes and a set of small static
 * helpers. Most iterator classes share one lifecycle: a new object starts in state -2 as an
 * enumerable, GetEnumerator on the creating thread returns that same object in state 0 and any
 * other call returns a fresh copy in state 0, MoveNext from state 0 opens the source, 1 or 2 means
 * running, and -1 means finished or disposed. Several wrap a C# iterator method named Body and
 * keep its enumerators in fields so Dispose can release them innermost first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    // The members of SequenceIterators that its first-commit pieces use but no piece defines: the
    // lost halves of its iterator classes.
    internal static partial class SequenceIterators
    {
        /// <summary>
        /// ToList reads the whole sequence now, so every enumerator it yields is created at this
        /// call rather than later when the list is walked.
        /// </summary>
        private static List<IEnumerator<T>> Materialize<T>(IEnumerable<IEnumerator<T>> enumerators)
        {
            return enumerators.ToList();
        }

        /// <summary>
        /// The enumerators of the sequences a MaxSelectEnumerator merges. Removing one disposes
        /// it, and disposing the group disposes the ones left.
        /// </summary>
        private sealed class EnumeratorGroup<T> : IDisposable
        {
            /// <summary>
            /// The list itself is kept, not a copy, so RemoveAt and Dispose change the caller's
            /// list as well.
            /// </summary>
            public EnumeratorGroup(List<IEnumerator<T>> iterators)
            {
                Iterators = iterators;
            }

            public List<IEnumerator<T>> Iterators { get; }

            /// <summary>
            /// Only reads; the enumerator stays in the group and is not disposed.
            /// </summary>
            public IEnumerator<T> this[int index] => Iterators[index];

            public void RemoveAt(int index)
            {
                // The enumerator is taken out of the list before it is disposed, so even if its
                // Dispose throws, the group no longer holds it and the group's Dispose will not
                // dispose it a second time.
                IEnumerator<T> enumerator = Iterators[index];
                Iterators.RemoveAt(index);
                enumerator.Dispose();
            }

            public void Dispose()
            {
                foreach (IEnumerator<T> enumerator in Iterators)
                {
                    enumerator.Dispose();
                }
                // Clearing after the loop means a second Dispose call finds an empty list and does
                // nothing.
                Iterators.Clear();
            }
        }

        private sealed partial class MaxSelectIterator<T>
        {
            /// <summary>
            /// Tells whether the second item goes before the best one so far (IsLess or
            /// IsGreater, for a minimum or a maximum merge).
            /// </summary>
            public Func<T, T, bool> PrecedenceFunc;
        }

        private sealed partial class ZipBuilder7<T1, T2, T3, T4, T5, T6, TResult>
        {
            /// <summary>
            /// The field names do not follow the type parameters: Fifth holds the T1 sequence,
            /// First to Fourth hold T2 to T5, and Sixth holds T6.
            /// </summary>
            public IEnumerable<T2> First;
            public IEnumerable<T3> Second;
            public IEnumerable<T4> Third;
            public IEnumerable<T5> Fourth;
            public IEnumerable<T1> Fifth;
            public IEnumerable<T6> Sixth;
            public Func<T1, T2, T3, T4, T5, T6, TResult> resultSelector;

            internal IEnumerable<TResult> CrossJoin()
            {
                // Nothing is read yet; the object starts at -2 so the first GetEnumerator on this
                // thread can hand back this same instance.
                return new CombinedEnumerator(-2) { source = this };
            }

            private sealed partial class CombinedEnumerator
            {
                /// <summary>
                /// Holds -2 while the object is only an enumerable, 0 once handed out as an
                /// enumerator, and -1 after Dispose.
                /// </summary>
                private int state;
                private TResult current;
                /// <summary>
                /// Recorded at construction; GetEnumerator reuses this instance only when called on
                /// the same thread, so another thread enumerating the same result gets its own
                /// object.
                /// </summary>
                private int initialThreadId;
                public ZipBuilder7<T1, T2, T3, T4, T5, T6, TResult> source;
                /// <summary>
                /// Each cached sequence is paired with an IDisposable field, and Dispose clears
                /// each of these in turn.
                /// </summary>
                private IEnumerable<T2> secondMemo;
                private IDisposable secondDisposable;
                private IEnumerable<T3> thirdMemo;
                private IDisposable thirdDisposable;
                private IEnumerable<T4> fourthMemo;
                private IDisposable fourthDisposable;
                private IEnumerable<T5> fifthMemo;
                private IDisposable fifthDisposable;
                private IEnumerable<T6> sixthMemo;
                private IDisposable sixthDisposable;
                private IEnumerator<T1> outerEnumerator;
                private T1 item1;
                private IEnumerator<T2> secondMemoEnumerator;
                private T2 item2;
                /// <summary>
                /// These enumerator names are offset from their item types: firstEnumerator walks
                /// T3 items, secondEnumerator T4, thirdEnumerator T5 and fourthEnumerator T6.
                /// </summary>
                private IEnumerator<T3> firstEnumerator;
                private T3 item3;
                private IEnumerator<T4> secondEnumerator;
                private T4 item4;
                private IEnumerator<T5> thirdEnumerator;
                private T5 item5;
                private IEnumerator<T6> fourthEnumerator;

                public CombinedEnumerator(int state)
                {
                    this.state = state;
                    initialThreadId = Environment.CurrentManagedThreadId;
                }

                private void DisposeFirstEnumerator2()
                {
                    // The null test lets Dispose run before this level was ever opened, or after
                    // it was already released and nulled.
                    if (firstEnumerator != null)
                    {
                        EnumeratorDisposal.Dispose(firstEnumerator);
                    }
                }

                private void DisposeSecondEnumerator()
                {
                    if (secondEnumerator != null)
                    {
                        EnumeratorDisposal.Dispose(secondEnumerator);
                    }
                }

                private void DisposeThirdEnumerator()
                {
                    if (thirdEnumerator != null)
                    {
                        EnumeratorDisposal.Dispose(thirdEnumerator);
                    }
                }

                private void DisposeFourthEnumerator2()
                {
                    if (fourthEnumerator != null)
                    {
                        EnumeratorDisposal.Dispose(fourthEnumerator);
                    }
                }

                /// <summary>
                /// Releases the open enumerators from the innermost level out, then the caches in
                /// reverse order of creation.
                /// </summary>
                void IDisposable.Dispose()
                {
                    // Each enumerator field is set to null right after its release, so a second
                    // Dispose finds it null and skips it.
                    DisposeFourthEnumerator2();
                    fourthEnumerator = null;
                    DisposeThirdEnumerator();
                    thirdEnumerator = null;
                    DisposeSecondEnumerator();
                    secondEnumerator = null;
                    DisposeFirstEnumerator2();
                    firstEnumerator = null;
                    DisposeSeventhEnumerator();
                    secondMemoEnumerator = null;
                    DisposeSixthEnumerator();
                    outerEnumerator = null;
                    DisposeFifthEnumerator();
                    sixthDisposable = null;
                    DisposeFourthEnumerator();
                    fifthDisposable = null;
                    DisposeThirdEnumerator2();
                    fourthDisposable = null;
                    DisposeSecondEnumerator2();
                    thirdDisposable = null;
                    DisposeFirstEnumerator();
                    secondDisposable = null;
                    // With -1 the instance never again satisfies the -2 test in GetEnumerator, so
                    // any later enumeration gets a fresh copy.
                    state = -1;
                }

                /// <summary>
                /// Holds the last value stored; before the first successful MoveNext it is the
                /// default of TResult.
                /// </summary>
                TResult IEnumerator<TResult>.Current => current;

                object IEnumerator.Current => current;

                void IEnumerator.Reset()
                {
                    // The walk cannot restart; calling GetEnumerator again on a used instance
                    // returns a new one that starts from the beginning.
                    throw new NotSupportedException();
                }

                IEnumerator<TResult> IEnumerable<TResult>.GetEnumerator()
                {
                    // Example: the first foreach on the creating thread gets this object, moved
                    // from -2 to 0; a second foreach, or one on another thread, gets a new
                    // CombinedEnumerator at 0 with the same source, so the two walks never share
                    // position or fields.
                    if (state == -2 && initialThreadId == Environment.CurrentManagedThreadId)
                    {
                        state = 0;
                        return this;
                    }
                    return new CombinedEnumerator(0) { source = source };
                }

                IEnumerator IEnumerable.GetEnumerator()
                {
                    // The non-generic form forwards to the generic one so both follow the same
                    // reuse rule.
                    return ((IEnumerable<TResult>)this).GetEnumerator();
                }
            }
        }

        private sealed partial class ZipBuilder5<TSource, TFirst, TSecond, TThird, TResult>
        {
            private sealed partial class CrossJoinEnumerator
            {
                /// <summary>
                /// Releases the open enumerators from the innermost level out, then the three
                /// caches.
                /// </summary>
                void IDisposable.Dispose()
                {
                    // The finally block releases the three caches even if releasing one of the
                    // open enumerators throws.
                    try
                    {
                        DisposeFourthEnumerator();
                        DisposeThirdEnumerator();
                        DisposeSecondEnumerator();
                        DisposeFirstEnumerator();
                    }
                    finally
                    {
                        DisposeThirdSequence();
                        DisposeSecondSequence();
                        DisposeFirstSequence();
                    }
                }
            }
        }

        private sealed partial class CrossJoinIterator<T1, T2, T3, T4, T5, TResult>
        {
            private sealed partial class CrossJoinEnumerator : IEnumerable, IEnumerator
            {
                /// <summary>
                /// The C# iterator made by Body; MoveNext steps it and copies its value into
                /// current.
                /// </summary>
                private IEnumerator<TResult> body;

                /// <summary>
                /// One result per combination: Fifth (the T1 source) is walked once, the other
                /// four are cached and walked again for every item above them, the last varying
                /// fastest.
                /// </summary>
                private IEnumerator<TResult> Body()
                {
                    // The four caches are made when Body first runs, before the first item of
                    // Fifth is read, so even an empty Fifth creates them. TryCast may give null,
                    // which the release methods allow for with the null-conditional call.
                    secondSource = AsyncHelpers.Memoize(Owner.First);
                    secondDisposable = DisposableCaster.TryCast(secondSource);
                    thirdSource = AsyncHelpers.Memoize(Owner.Second);
                    thirdDisposable = DisposableCaster.TryCast(thirdSource);
                    fourthSource = AsyncHelpers.Memoize(Owner.Third);
                    fourthDisposable = DisposableCaster.TryCast(fourthSource);
                    fifthSource = AsyncHelpers.Memoize(Owner.Fourth);
                    fifthDisposable = DisposableCaster.TryCast(fifthSource);
                    // Fifth, the T1 sequence, is the outer loop and is enumerated directly, once,
                    // without a cache.
                    firstEnumerator = Owner.Fifth.GetEnumerator();
                    while (firstEnumerator.MoveNext())
                    {
                        firstItem = firstEnumerator.Current;
                        // Each inner level takes a new enumerator of its cache for every item
                        // above it. Example: Fifth {a, b}, First {1, 2}, the rest one item each
                        // gives four results: (a,1), (a,2), (b,1), (b,2) with the same last three
                        // items.
                        secondEnumerator = secondSource.GetEnumerator();
                        while (secondEnumerator.MoveNext())
                        {
                            secondItem = secondEnumerator.Current;
                            thirdEnumerator = thirdSource.GetEnumerator();
                            while (thirdEnumerator.MoveNext())
                            {
                                thirdItem = thirdEnumerator.Current;
                                fourthEnumerator = fourthSource.GetEnumerator();
                                while (fourthEnumerator.MoveNext())
                                {
                                    fourthItem = fourthEnumerator.Current;
                                    fifthEnumerator = fifthSource.GetEnumerator();
                                    while (fifthEnumerator.MoveNext())
                                    {
                                        yield return Owner.resultSelector(firstItem, secondItem, thirdItem, fourthItem, fifthEnumerator.Current);
                                    }
                                    // Disposes the innermost enumerator and nulls its field as
                                    // soon as its loop ends, so a later Dispose does not release
                                    // it again; level numbers run from the outermost cache (1) to
                                    // the innermost enumerator (9).
                                    ReleaseLevel9();
                                }
                                ReleaseLevel8();
                            }
                            ReleaseLevel7();
                        }
                        ReleaseLevel6();
                    }
                    // After the outer loop, the enumerator of Fifth goes first, then the four
                    // caches in reverse order of creation: fifth, fourth, third, second.
                    ReleaseLevel5();
                    ReleaseLevel4();
                    ReleaseLevel3();
                    ReleaseLevel2();
                    ReleaseLevel1();
                }

                bool IEnumerator.MoveNext()
                {
                    // From state 0 the body is created; it runs nothing until its first MoveNext,
                    // so the caches are built inside the call below.
                    if (state == 0)
                    {
                        body = Body();
                    }
                    else if (state != 1)
                    {
                        // Reached at -1 (ended or disposed) or at -2 (MoveNext called without
                        // GetEnumerator); nothing in the body is touched.
                        return false;
                    }
                    state = 1;
                    try
                    {
                        if (body.MoveNext())
                        {
                            current = body.Current;
                            return true;
                        }
                    }
                    catch
                    {
                        ((IDisposable)this).Dispose();
                        // Dispose runs on this object before the exception goes on to the caller.
                        throw;
                    }
                    // At -1 any further MoveNext returns false at the state check without touching
                    // the finished body.
                    state = -1;
                    return false;
                }

                private void ReleaseLevel1()
                {
                    // Each release disposes then nulls its field, so a second call to the same
                    // method does nothing.
                    secondDisposable?.Dispose();
                    secondDisposable = null;
                }

                private void ReleaseLevel2()
                {
                    thirdDisposable?.Dispose();
                    thirdDisposable = null;
                }

                private void ReleaseLevel3()
                {
                    fourthDisposable?.Dispose();
                    fourthDisposable = null;
                }

                private void ReleaseLevel4()
                {
                    fifthDisposable?.Dispose();
                    fifthDisposable = null;
                }

                private void ReleaseLevel5()
                {
                    firstEnumerator?.Dispose();
                    firstEnumerator = null;
                }

                private void ReleaseLevel6()
                {
                    secondEnumerator?.Dispose();
                    secondEnumerator = null;
                }

                private void ReleaseLevel7()
                {
                    thirdEnumerator?.Dispose();
                    thirdEnumerator = null;
                }

                private void ReleaseLevel8()
                {
                    fourthEnumerator?.Dispose();
                    fourthEnumerator = null;
                }

                private void ReleaseLevel9()
                {
                    fifthEnumerator?.Dispose();
                    fifthEnumerator = null;
                }

                TResult IEnumerator<TResult>.Current => current;

                object IEnumerator.Current => current;

                void IEnumerator.Reset()
                {
                    throw new NotSupportedException();
                }

                IEnumerator<TResult> IEnumerable<TResult>.GetEnumerator()
                {
                    if (state == -2 && initialThreadId == Environment.CurrentManagedThreadId)
                    {
                        state = 0;
                        return this;
                    }
                    // Another enumeration gets a new enumerator at state 0 sharing only the Owner,
                    // so fields and caches are never shared.
                    return new CrossJoinEnumerator(0) { Owner = Owner };
                }

                IEnumerator IEnumerable.GetEnumerator()
                {
                    return ((IEnumerable<TResult>)this).GetEnumerator();
                }
            }
        }

        private sealed partial class QueryContainer<TOuter, TInner, TKey, TResult>
        {
            private sealed partial class QueryEnumerator
            {
                private IEnumerator<TResult> body;

                /// <summary>
                /// A full outer join: each outer item is paired with every inner item of its key
                /// (ResultSelector), an outer item without inner items goes alone
                /// (OuterResultSelector), and after the outer sequence every inner item whose key
                /// no outer item had goes alone (InnerResultSelector).
                /// </summary>
                private IEnumerator<TResult> Body()
                {
                    // The inner side is read once into an array because it is walked twice:
                    // through the lookup while matching and again at the end for unmatched items.
                    entries = owner.Source.Select(owner.MakeKeyPair).ToArray();
                    // The lookup keeps source order within each key; seenKeys uses the same
                    // KeyComparer, so a key counts as matched exactly when the lookup found it.
                    lookup = entries.ToLookup(entry => entry.Key, entry => entry.Value, owner.KeyComparer);
                    seenKeys = new HashSet<TKey>(owner.KeyComparer);
                    outerEnumerator = owner.OuterSequence.GetEnumerator();
                    while (outerEnumerator.MoveNext())
                    {
                        outerItem = outerEnumerator.Current;
                        TKey key = owner.OuterKeySelector(outerItem);
                        // Example: inner entries (1,x), (1,y), (2,z) and outer items with keys 1
                        // and 3 give (o1,x), (o1,y), then OuterResultSelector(o3), then
                        // InnerResultSelector(z).
                        if (lookup.Contains(key))
                        {
                            // Adding a key twice is harmless, so two outer items with the same key
                            // each pair with all of that key's inner items.
                            seenKeys.Add(key);
                            innerEnumerator = lookup[key].GetEnumerator();
                            while (innerEnumerator.MoveNext())
                            {
                                yield return owner.ResultSelector(outerItem, innerEnumerator.Current);
                            }
                            // The inner enumerator is released after each matched key and its
                            // field cleared before the next outer item.
                            DisposeInnerEnumerator();
                            innerEnumerator = null;
                        }
                        else
                        {
                            yield return owner.OuterResultSelector(outerItem);
                        }
                    }
                    DisposeEnumerator();
                    outerEnumerator = null;
                    // The final pass follows entries in source order, so unmatched inner items
                    // come out in the order the source gave them, not grouped by key.
                    entriesCopy = entries;
                    // index is a field of the enumerator, so its position survives between the
                    // yields of this loop.
                    for (index = 0; index < entriesCopy.Length; index++)
                    {
                        if (!seenKeys.Contains(entriesCopy[index].Key))
                        {
                            yield return owner.InnerResultSelector(entriesCopy[index].Value);
                        }
                    }
                }

                private void DisposeInnerEnumerator()
                {
                    innerEnumerator?.Dispose();
                }

                private void DisposeEnumerator()
                {
                    outerEnumerator?.Dispose();
                }

                bool IEnumerator.MoveNext()
                {
                    // The body is created on the first call; afterwards each call steps it, and
                    // once it has ended it keeps returning false.
                    if (body == null)
                    {
                        body = Body();
                    }
                    if (body.MoveNext())
                    {
                        current = body.Current;
                        return true;
                    }
                    return false;
                }

                TResult IEnumerator<TResult>.Current => current;

                object IEnumerator.Current => current;

                void IEnumerator.Reset()
                {
                    throw new NotSupportedException();
                }

                IEnumerator<TResult> IEnumerable<TResult>.GetEnumerator()
                {
                    if (state == -2 && initialThreadId == Environment.CurrentManagedThreadId)
                    {
                        state = 0;
                        return this;
                    }
                    return new QueryEnumerator(0) { owner = owner };
                }

                IEnumerator IEnumerable.GetEnumerator()
                {
                    return ((IEnumerable<TResult>)this).GetEnumerator();
                }
            }
        }

        private sealed partial class ReusableSequence<ElementType2>
        {
            /// <summary>
            /// The items walked by every enumeration of this sequence.
            /// </summary>
            public IEnumerable<ElementType2> Source;

            internal IEnumerable<ElementType2> Enumerate()
            {
                // Source is not read here; its enumerator is taken only when MoveNext first runs
                // in state 0.
                return new ReusableEnumerator(-2) { Owner = this };
            }

            private sealed partial class ReusableEnumerator
            {
                private int state;
                private ElementType2 current;
                private int initialThreadId;
                public ReusableSequence<ElementType2> Owner;
                private IEnumerator<ElementType2> enumerator;

                public ReusableEnumerator(int state)
                {
                    this.state = state;
                    initialThreadId = Environment.CurrentManagedThreadId;
                }

                bool IEnumerator.MoveNext()
                {
                    if (state == 0)
                    {
                        // A new enumerator of Source is taken for each walk, so each enumeration
                        // reads Source again from its start.
                        enumerator = Owner.Source.GetEnumerator();
                        state = 1;
                    }
                    else if (state != 1)
                    {
                        return false;
                    }
                    if (enumerator.MoveNext())
                    {
                        current = enumerator.Current;
                        return true;
                    }
                    ((IDisposable)this).Dispose();
                    return false;
                }

                void IDisposable.Dispose()
                {
                    // A second call finds enumerator null and only sets the state again.
                    enumerator?.Dispose();
                    enumerator = null;
                    state = -1;
                }

                ElementType2 IEnumerator<ElementType2>.Current => current;

                object IEnumerator.Current => current;

                void IEnumerator.Reset()
                {
                    throw new NotSupportedException();
                }
            }
        }

        private sealed partial class MergeSource<ElementType2>
        {
            /// <summary>
            /// The sequences merged, walked one after another.
            /// </summary>
            public IEnumerable<IEnumerable<ElementType2>> Sources;

            internal IEnumerable<ElementType2> Merge()
            {
                // Sources is not read here; the outer enumerator is taken on the first MoveNext
                // from state 0, and each inner sequence only when the one before it is finished.
                return new MergeEnumerator(-2) { Owner = this };
            }

            private sealed partial class MergeEnumerator
            {
                private int state;
                private ElementType2 current;
                private int initialThreadId;
                public MergeSource<ElementType2> Owner;
                private IEnumerator<IEnumerable<ElementType2>> sourcesEnumerator;
                private IEnumerator<ElementType2> enumerator;

                public MergeEnumerator(int state)
                {
                    this.state = state;
                    initialThreadId = Environment.CurrentManagedThreadId;
                }

                bool IEnumerator.MoveNext()
                {
                    if (state == 0)
                    {
                        sourcesEnumerator = Owner.Sources.GetEnumerator();
                        state = 1;
                    }
                    else if (state != 1)
                    {
                        return false;
                    }
                    // Example: Sources [1, 2], [], [3] yields 1 and 2, releases the first
                    // enumerator, finds the empty one has nothing and releases it without
                    // returning, yields 3, then the outer end triggers Dispose and false.
                    while (true)
                    {
                        if (enumerator != null)
                        {
                            if (enumerator.MoveNext())
                            {
                                current = enumerator.Current;
                                return true;
                            }
                            // The finished inner enumerator goes to ReleaseEnumerator and the
                            // field is cleared, so the next pass of the loop takes the next
                            // sequence.
                            ReleaseEnumerator();
                            enumerator = null;
                            state = 1;
                        }
                        if (!sourcesEnumerator.MoveNext())
                        {
                            ((IDisposable)this).Dispose();
                            return false;
                        }
                        enumerator = sourcesEnumerator.Current.GetEnumerator();
                    }
                }

                void IDisposable.Dispose()
                {
                    // Releases the current inner enumerator before the outer one.
                    ReleaseEnumerator();
                    enumerator = null;
                    sourcesEnumerator?.Dispose();
                    sourcesEnumerator = null;
                    state = -1;
                }
            }
        }

        private sealed partial class DualFactorySequence<ElementType2>
        {
            private sealed partial class DualFactoryIterator
            {
                /// <summary>
                /// Yields the value of the first factory, then that of the second; each factory
                /// runs only when enumeration reaches it.
                /// </summary>
                bool IEnumerator.MoveNext()
                {
                    switch (state)
                    {
                        case 0:
                            // State is -1 while the factory runs, so if it throws the iterator is
                            // left finished and a later MoveNext reaches the default case and
                            // returns false.
                            state = -1;
                            current = Owner.firstFactory();
                            state = 1;
                            return true;
                        case 1:
                            state = -1;
                            current = Owner.secondFactory();
                            state = 2;
                            return true;
                        // State 2, after both values, as well as any other state, ends the walk:
                        // exactly two values come out.
                        default:
                            state = -1;
                            return false;
                    }
                }

                ElementType2 IEnumerator<ElementType2>.Current => current;

                object IEnumerator.Current => current;

                void IEnumerator.Reset()
                {
                    throw new NotSupportedException();
                }

                IEnumerator<ElementType2> IEnumerable<ElementType2>.GetEnumerator()
                {
                    if (state == -2 && initialThreadId == Environment.CurrentManagedThreadId)
                    {
                        state = 0;
                        return this;
                    }
                    // A fresh iterator for any other caller, so each enumeration runs both
                    // factories again.
                    return new DualFactoryIterator(0) { Owner = Owner };
                }

                IEnumerator IEnumerable.GetEnumerator()
                {
                    return ((IEnumerable<ElementType2>)this).GetEnumerator();
                }
            }
        }

        private sealed partial class ElementSequence<ElementType2>
        {
            private sealed partial class ElementIterator
            {
                private IEnumerator<ElementType2> body;

                /// <summary>
                /// Walks Source with the position of each item and, at position Index, yields the
                /// items of Snapshot before the source item; an Index past the end appends them.
                /// </summary>
                private IEnumerator<ElementType2> Body()
                {
                    bool inserted = false;
                    // Each item is paired with its position cast to int?, so the comparison with
                    // Index below works directly on the nullable value.
                    zipEnumerator = owner.Source.Select((value, position) => (value, (int?)position)).GetEnumerator();
                    while (zipEnumerator.MoveNext())
                    {
                        int? position;
                        (item, position) = zipEnumerator.Current;
                        // Example: Source a, b, c with Snapshot x, y gives a, x, y, b, c for Index
                        // 1, x, y, a, b, c for Index 0, and a, b, c, x, y for Index 5 or any Index
                        // no position equals, such as a negative one.
                        if (position == owner.Index)
                        {
                            inserted = true;
                            // A null Snapshot at a matching Index inserts nothing, so the result
                            // is just Source.
                            sourceEnumerator = (owner.Snapshot ?? Enumerable.Empty<ElementType2>()).GetEnumerator();
                            // State 2 marks that snapshot items are being yielded; MoveNext
                            // accepts 1 and 2 alike, and the state goes back to 1 afterwards.
                            state = 2;
                            while (sourceEnumerator.MoveNext())
                            {
                                yield return sourceEnumerator.Current;
                            }
                            DisposeSourceEnumerator();
                            sourceEnumerator = null;
                            state = 1;
                        }
                        yield return item;
                    }
                    // When Source is empty no position matches, so a non-null Snapshot becomes the
                    // whole result.
                    if (!inserted && owner.Snapshot != null)
                    {
                        sourceEnumerator = owner.Snapshot.GetEnumerator();
                        state = 2;
                        while (sourceEnumerator.MoveNext())
                        {
                            yield return sourceEnumerator.Current;
                        }
                        DisposeSourceEnumerator();
                        sourceEnumerator = null;
                    }
                    DisposeZipEnumerator();
                    zipEnumerator = null;
                }

                bool IEnumerator.MoveNext()
                {
                    if (state == 0)
                    {
                        state = 1;
                        body = Body();
                    }
                    else if (body == null || (state != 1 && state != 2))
                    {
                        return false;
                    }
                    if (body.MoveNext())
                    {
                        current = body.Current;
                        return true;
                    }
                    state = -1;
                    return false;
                }
            }
        }

        private sealed partial class BatchClosure<TSource, TResult>
        {
            private sealed partial class BatchIterator
            {
                /// <summary>
                /// Reads Size items at a time (the last batch may be shorter) and yields
                /// ResultSelector's result for each batch.
                /// </summary>
                bool IEnumerator.MoveNext()
                {
                    if (state == 0)
                    {
                        sourceEnumerator = Owner.Source.GetEnumerator();
                        state = 1;
                    }
                    else if (state != 1)
                    {
                        return false;
                    }
                    // Math.Max makes a Size of 0 or less read one item per batch instead of none.
                    List<TSource> batch = new List<TSource>(Math.Max(1, Owner.Size));
                    while (batch.Count < Math.Max(1, Owner.Size) && sourceEnumerator.MoveNext())
                    {
                        batch.Add(sourceEnumerator.Current);
                    }
                    // Example: five items with Size 2 give batches [1,2], [3,4], [5]; the next
                    // call reads nothing, cleans up and returns false.
                    if (batch.Count == 0)
                    {
                        CleanUp();
                        return false;
                    }
                    // Each batch is copied to a new array, so the selector may keep it without
                    // later batches changing it.
                    current = Owner.ResultSelector(batch.ToArray());
                    return true;
                }

                private void CleanUp()
                {
                    // The state is set before the source is disposed, so later MoveNext calls
                    // return false even if that Dispose throws.
                    state = -1;
                    sourceEnumerator?.Dispose();
                    sourceEnumerator = null;
                }

                TResult IEnumerator<TResult>.Current => current;

                object IEnumerator.Current => current;

                void IEnumerator.Reset()
                {
                    throw new NotSupportedException();
                }

                IEnumerator<TResult> IEnumerable<TResult>.GetEnumerator()
                {
                    if (state == -2 && initialThreadId == Environment.CurrentManagedThreadId)
                    {
                        state = 0;
                        return this;
                    }
                    return new BatchIterator(0) { Owner = Owner };
                }

                IEnumerator IEnumerable.GetEnumerator()
                {
                    return ((IEnumerable<TResult>)this).GetEnumerator();
                }
            }
        }
        /// <summary>
        /// The ordinal words the argument errors of the zips name a sequence by ("first",
        /// "second" and so on), read from the resources.
        /// </summary>
        private static readonly string[] OrdinalNames =
        {
            ExtensionResources.FirstOrdinal,
            ExtensionResources.SecondOrdinal,
            ExtensionResources.ThirdOrdinal,
            ExtensionResources.FourthOrdinal,
            ExtensionResources.FifthOrdinal,
            ExtensionResources.SixthOrdinal,
            ExtensionResources.SeventhOrdinal,
            ExtensionResources.EighthOrdinal,
        };

        /// <summary>
        /// Runs the action on every item, in order.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            // No null checks: a null source throws NullReferenceException from the foreach, and
            // the action runs before the next item is read.
            foreach (T item in source)
            {
                action(item);
            }
        }

        /// <summary>
        /// Every node below node (not node itself), parents before their children, as selector
        /// gives the direct children of each.
        /// </summary>
        public static IEnumerable<T> IterateAllNodes<T>(T node, Func<T, IEnumerable<T>> selector)
        {
            // An explicit stack of child enumerators walks the tree depth first without recursion.
            // Example: a root with children A (child C) and B yields A, C, B.
            Stack<IEnumerator<T>> stack = new Stack<IEnumerator<T>>();
            // A null child sequence counts as no children.
            stack.Push((selector(node) ?? Enumerable.Empty<T>()).GetEnumerator());
            try
            {
                while (stack.Count > 0)
                {
                    IEnumerator<T> children = stack.Peek();
                    if (!children.MoveNext())
                    {
                        stack.Pop().Dispose();
                        continue;
                    }
                    T child = children.Current;
                    yield return child;
                    // A child's own children are asked for only when the caller requests the item
                    // after it, so selector runs lazily.
                    stack.Push((selector(child) ?? Enumerable.Empty<T>()).GetEnumerator());
                }
            }
            finally
            {
                // Runs when the walk ends or the caller stops early, disposing every enumerator
                // still open on the stack.
                while (stack.Count > 0)
                {
                    stack.Pop().Dispose();
                }
            }
        }

        /// <summary>
        /// Plain OrderBy: a stable ascending sort evaluated lazily; OrderByKey below is the same
        /// call.
        /// </summary>
        public static IOrderedEnumerable<T> SortBy<T, TKey>(IEnumerable<T> source, Func<T, TKey> keySelector) => source.OrderBy(keySelector);

        public static IOrderedEnumerable<T> OrderByKey<T, TKey>(IEnumerable<T> source, Func<T, TKey> keySelector) => source.OrderBy(keySelector);

        /// <summary>
        /// The first item, or the default value when there is none.
        /// </summary>
        public static T FirstItem<T>(IEnumerable<T> source) => source.FirstOrDefault();

        /// <summary>
        /// string.Join renders null values and a null separator as empty strings; the three Join
        /// helpers differ only in their value types.
        /// </summary>
        public static string JoinText(IEnumerable<string> values, string separator) => string.Join(separator, values);

        public static string JoinShort(IEnumerable<string> values, string separator) => string.Join(separator, values);

        public static string JoinToString<T>(IEnumerable<T> values, string separator) => string.Join(separator, values);

        /// <summary>
        /// Pairs each item with its position.
        /// </summary>
        internal static IEnumerable<KeyValuePair<int, T>> IndexItems<T>(IEnumerable<T> items) =>
            items.Select((item, index) => new KeyValuePair<int, T>(index, item));

        /// <summary>
        /// Inserts item into the ascending list, which keeps at most count items, and returns
        /// where it went; null when the list is full and the item ranks after its last item.
        /// </summary>
        private static int? InsertSorted<T>(List<T> list, T item, IComparer<T> comparer, int count)
        {
            // The list must already be sorted by this same comparer, or the binary search below
            // has no meaning.
            comparer = comparer ?? Comparer<T>.Default;
            int index = list.BinarySearch(item, comparer);
            if (index < 0)
            {
                // A negative result is the complement of the insertion point. Example: list
                // [1,3,5], count 3, item 4 gives ~2, so index 2; the full list drops 5 and becomes
                // [1,3,4], returning 2. Item 6 gives index 3, which is not below count, so null.
                index = ~index;
            }
            else
            {
                // Equal items keep their arrival order: the new one goes after them.
                while (index < list.Count && comparer.Compare(list[index], item) == 0)
                {
                    // Only moves forward, so wherever the search landed among equal items, the
                    // index ends after all of them.
                    index++;
                }
            }
            // With a count of 0 every item gets null and the list is left unchanged.
            if (index >= count)
            {
                return null;
            }
            if (list.Count == count)
            {
                // Dropping the last item before inserting keeps the list at count items; when
                // index is count - 1 the new item then takes the last place.
                list.RemoveAt(count - 1);
            }
            list.Insert(index, item);
            return index;
        }

        /// <summary>
        /// Every subset of exactly size items, each in the order of the buffer.
        /// </summary>
        private static IEnumerable<IList<T>> Subsets<T>(IList<T> buffer, int size)
        {
            // Index combinations advance in lexicographic order. Example: buffer a, b, c with size
            // 2 yields ab, ac, bc. A size of 0 yields one empty list, a negative size makes Range
            // throw on the first step, and a size above buffer.Count reads past the end of buffer
            // on the first yield.
            int[] indexes = Enumerable.Range(0, size).ToArray();
            while (true)
            {
                // Each subset is a new list, so the caller may keep it while the walk goes on.
                yield return indexes.Select(index => buffer[index]).ToList();
                int position = size - 1;
                // Finds the rightmost index that can still move: position p reaches its limit at
                // buffer.Count - size + p.
                while (position >= 0 && indexes[position] == buffer.Count - size + position)
                {
                    position--;
                }
                if (position < 0)
                {
                    yield break;
                }
                indexes[position]++;
                for (int next = position + 1; next < size; next++)
                {
                    // Indexes after the moved one restart just above it, giving the smallest next
                    // combination.
                    indexes[next] = indexes[next - 1] + 1;
                }
            }
        }

        private sealed partial class GroupingPipeline<TKey, TElement, TResult>
        {
            public Func<IEnumerable<TElement>, IEnumerable<TElement>, IEnumerable<IGrouping<TKey, TElement>>, TResult> Selector;
        }

        private sealed class ZipBuilder4<T1, T2, T3, TResult>
        {
            public IEnumerable<T2> First;
            public IEnumerable<T3> Second;
            /// <summary>
            /// As in the other builders, Fifth holds the T1 sequence that is walked outermost.
            /// </summary>
            public IEnumerable<T1> Fifth;
            public Func<T1, T2, T3, TResult> resultSelector;

            /// <summary>
            /// One result per combination; the receiver (Fifth) is walked once and the other two
            /// are cached, the last varying fastest.
            /// </summary>
            internal IEnumerable<TResult> CrossJoin()
            {
                IEnumerable<T2> second;
                IEnumerable<T3> third;
                // Both caches are made when enumeration starts; a null from TryCast is allowed in
                // a using, and early disposal of the result releases third, then second.
                using (DisposableCaster.TryCast(second = AsyncHelpers.Memoize(First)))
                using (DisposableCaster.TryCast(third = AsyncHelpers.Memoize(Second)))
                {
                    // Example: Fifth with 2 items, First with 3 and Second with 2 give 12 results,
                    // with Second varying fastest.
                    foreach (T1 item1 in Fifth)
                    foreach (T2 item2 in second)
                    foreach (T3 item3 in third)
                        yield return resultSelector(item1, item2, item3);
                }
            }
        }

        private sealed partial class ZipBuilder5<TSource, TFirst, TSecond, TThird, TResult>
        {
            public IEnumerable<TFirst> First;
            public IEnumerable<TSecond> Second;
            public IEnumerable<TThird> Third;
            /// <summary>
            /// Fifth holds the TSource sequence, the outer loop, while First to Third fill the
            /// inner levels.
            /// </summary>
            public IEnumerable<TSource> Fifth;
            public Func<TSource, TFirst, TSecond, TThird, TResult> resultSelector;

            internal IEnumerable<TResult> CrossJoin()
            {
                // Starts at -2 so nothing is read until a MoveNext runs.
                return new CrossJoinEnumerator(-2) { Owner = this };
            }

            private sealed partial class CrossJoinEnumerator
            {
                private int state;
                private TResult current;
                private int initialThreadId;
                public ZipBuilder5<TSource, TFirst, TSecond, TThird, TResult> Owner;
                private IEnumerable<TFirst> firstSequence;
                /// <summary>
                /// Each cached sequence has a matching scope that the enumerator's Dispose releases
                /// in its finally block.
                /// </summary>
                private IDisposable firstSequenceScope;
                private IEnumerable<TSecond> secondSequence;
                private IDisposable secondSequenceScope;
                private IEnumerable<TThird> thirdSequence;
                private IDisposable thirdSequenceScope;
                private IEnumerator<TSource> firstEnumerator;
                private TSource item1;
                private IEnumerator<TFirst> secondEnumerator;
                private TFirst item2;
                private IEnumerator<TSecond> thirdEnumerator;
                private TSecond item3;
                private IEnumerator<TThird> fourthEnumerator;

                public CrossJoinEnumerator(int state)
                {
                    this.state = state;
                    initialThreadId = Environment.CurrentManagedThreadId;
                }
            }
        }

        private sealed partial class ZipBuilder8<T1, T2, T3, T4, T5, T6, T7, TResult>
        {
            public IEnumerable<T2> First;
            public IEnumerable<T3> Second;
            public IEnumerable<T4> Third;
            public IEnumerable<T5> Fourth;
            public IEnumerable<T1> Fifth;
            public IEnumerable<T6> Sixth;
            public IEnumerable<T7> Seventh;
            public Func<T1, T2, T3, T4, T5, T6, T7, TResult> resultSelector;

            internal IEnumerable<TResult> CrossJoin() => Enumerate();
        }

        private sealed partial class SequenceSource<T1, T2, T3, T4, T5, T6, T7, T8, TResult>
        {
            public IEnumerable<T1> source1;
            public IEnumerable<T2> source2;
            public IEnumerable<T3> source3;
            public IEnumerable<T4> source4;
            public IEnumerable<T5> source5;
            public IEnumerable<T6> source6;
            public IEnumerable<T7> source7;
            public IEnumerable<T8> source8;
            public Func<T1, T2, T3, T4, T5, T6, T7, T8, TResult> selector;
        }

        /// <summary>
        /// Takes every enumerator from the sequence into an array. If taking them fails part
        /// way, the enumerators already taken are disposed before the error goes on.
        /// </summary>
        private static IEnumerator<T>[] Acquire<T>(IEnumerable<IEnumerator<T>> enumerators)
        {
            // The array holds whatever the sequence gave, including nulls, which the cleanup skips
            // through the null-conditional call.
            List<IEnumerator<T>> acquired = new List<IEnumerator<T>>();
            try
            {
                foreach (IEnumerator<T> enumerator in enumerators)
                {
                    acquired.Add(enumerator);
                }
                // ToArray copies the enumerators, so the returned array does not share storage
                // with the list.
                return acquired.ToArray();
            }
            catch
            {
                foreach (IEnumerator<T> enumerator in acquired)
                {
                    enumerator?.Dispose();
                }
                throw;
            }
        }

        /// <summary>
        /// Splits the sequence into consecutive lists of size items; the last list holds what is
        /// left and may be shorter. The source is read lazily, one list at a time.
        /// </summary>
        public static IEnumerable<IList<T>> Batch<T>(IEnumerable<T> source, int size)
        {
            // Batch itself is not an iterator, so these checks run at the call rather than on the
            // first MoveNext.
            if (source == null)
            {
                throw new System.ArgumentNullException(nameof(source));
            }
            if (size <= 0)
            {
                throw new System.ArgumentOutOfRangeException(nameof(size));
            }
            return new BatchSource<T> { Source = source, Size = size }.GetBatches();
        }

        private sealed partial class BatchSource<T>
        {
            /// <summary>
            /// The enumerator of GetBatches: each step reads up to Parent.Size items into a new
            /// list. Created in state -2 (not started); enumerating it on the creating thread
            /// reuses it, any other enumeration gets a fresh copy.
            /// </summary>
            private sealed class ChunkEnumerator : IEnumerable<IList<T>>, IEnumerator<IList<T>>
            {
                /// <summary>
                /// Supplies Source and Size; Batch has already checked that Size is above zero.
                /// </summary>
                public BatchSource<T> Parent;

                private int state;
                private readonly int initialThreadId;
                private IEnumerator<T> sourceEnumerator;
                private IList<T> current;

                public ChunkEnumerator(int state)
                {
                    this.state = state;
                    initialThreadId = Environment.CurrentManagedThreadId;
                }

                public IList<T> Current => current;

                object IEnumerator.Current => current;

                public IEnumerator<IList<T>> GetEnumerator()
                {
                    ChunkEnumerator enumerator;
                    // Example: the first foreach on the creating thread gets this object; any
                    // later or other-thread foreach gets a new one at 0 that starts reading Source
                    // again.
                    if (state == -2 && initialThreadId == Environment.CurrentManagedThreadId)
                    {
                        state = 0;
                        enumerator = this;
                    }
                    else
                    {
                        enumerator = new ChunkEnumerator(0) { Parent = Parent };
                    }
                    return enumerator;
                }

                IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

                public bool MoveNext()
                {
                    if (state == 0)
                    {
                        sourceEnumerator = Parent.Source.GetEnumerator();
                        state = 1;
                    }
                    else if (state != 1)
                    {
                        return false;
                    }
                    // Each batch is a new list, so batches already handed out stay unchanged when
                    // the next one is read.
                    List<T> batch = new List<T>(Parent.Size);
                    while (batch.Count < Parent.Size && sourceEnumerator.MoveNext())
                    {
                        batch.Add(sourceEnumerator.Current);
                    }
                    // Example: five items with Size 2 give [a,b], [c,d], [e]; the next call reads
                    // nothing, disposes and returns false.
                    if (batch.Count == 0)
                    {
                        Dispose();
                        return false;
                    }
                    current = batch;
                    return true;
                }

                public void Reset() => throw new NotSupportedException();

                public void Dispose()
                {
                    // Setting -1 first means MoveNext returns false afterwards even if disposing
                    // the source throws.
                    state = -1;
                    sourceEnumerator?.Dispose();
                    sourceEnumerator = null;
                }
            }
        }

        /// <summary>
        /// Runs the action on every item, in order; the same as ForEach.
        /// </summary>
        public static void Accept<T>(this IEnumerable<T> source, Action<T> action) => ForEach(source, action);

        /// <summary>
        /// The items whose key has not been seen before, in their order: the first item of each
        /// key is kept.
        /// </summary>
        public static IEnumerable<T> DistinctBy<T, TKey>(IEnumerable<T> source, Func<T, TKey> keySelector) =>
            EnumerableExtensions.DistinctBy(source, keySelector, new HashSet<TKey>());
    }
}
