/*
 * Four private nested classes give lazy sequence operators, each one both a sequence and its own
 * enumerator. DistinctByIterator yields the first element seen for each key. FilterCollectIterator
 * yields an element only when a pair predicate check against the elements it has already yielded
 * reports no match. TupleIterator yields the two parts of a pair in order. The classes share one
 * pattern: GetEnumerator copies the public template fields into private working fields, MoveNext
 * moves through an integer state, and Dispose hands the source enumerator to
 * InstanceHolder0177.Release.
 */
using System;
using System.Collections.Generic;

namespace alleBex
{
    internal static partial class EnumerableExtensions
    {
        private sealed partial class ActionFilterIterator<ElementType2> : global::System.Collections.Generic.IEnumerable<ElementType2>, global::System.Collections.IEnumerable, global::System.Collections.Generic.IEnumerator<ElementType2>, global::System.IDisposable, global::System.Collections.IEnumerator
        {
            /// <summary>
            /// The object is reused as its own enumerator only when its state equals the value read
            /// from ResourceData and the calling thread is the one recorded in initialThreadId; in
            /// every other case a new instance is built, so two enumerations never share working
            /// fields.
            /// </summary>
            [global::System.Diagnostics.DebuggerHidden]
            global::System.Collections.Generic.IEnumerator<ElementType2> global::System.Collections.Generic.IEnumerable<ElementType2>.GetEnumerator()
            {
                global::alleBex.EnumerableExtensions.ActionFilterIterator<ElementType2> iterator;
                if (this.state == ResourceData.ReadInt32(111036) && this.initialThreadId == Document2.CurrentThreadId())
                {
                    this.state = ResourceData.ReadInt32(111040);
                    iterator = this;
                }
                else
                {
                    iterator = new global::alleBex.EnumerableExtensions.ActionFilterIterator<ElementType2>(ResourceData.ReadInt32(111044));
                }
                // The public Source, Predicate and Action fields act as a template. They are
                // copied into the working fields on both branches, so a reused object and a new
                // one start from the same inputs.
                iterator.source = this.Source;
                iterator.predicate = this.Predicate;
                iterator.action = this.Action;
                return iterator;
            }

            /// <summary>
            /// The non-generic GetEnumerator forwards to the generic one, so both paths follow the
            /// same reuse rule.
            /// </summary>
            [global::System.Diagnostics.DebuggerHidden]
            global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator()
            {
                return ((global::System.Collections.Generic.IEnumerable<ElementType2>)this).GetEnumerator();
            }
        }

        /// <summary>
        /// Yields each source element whose key, from KeySelector, is not yet in the key set, in
        /// source order; later elements with a repeated key are skipped.
        /// </summary>
        private sealed class DistinctByIterator<TSource, TKey> : global::System.Collections.Generic.IEnumerable<TSource>, global::System.Collections.IEnumerable, global::System.Collections.Generic.IEnumerator<TSource>, global::System.IDisposable, global::System.Collections.IEnumerator
        {
            /// <summary>
            /// MoveNext treats 0 as "not started": that value opens the source enumerator. Every
            /// other state value is read from ResourceData.
            /// </summary>
            private int state;
            private TSource current;
            /// <summary>
            /// Set from Document2.CurrentThreadId() in the constructor; GetEnumerator compares it
            /// with the caller's thread before reusing this object.
            /// </summary>
            private int threadId;
            private global::System.Collections.Generic.IEnumerable<TSource> source;
            /// <summary>
            /// Public fields hold the template, and the lowercase fields hold the copies that
            /// MoveNext reads. Setting Source after GetEnumerator has returned does not change an
            /// enumeration already in progress.
            /// </summary>
            public global::System.Collections.Generic.IEnumerable<TSource> Source;
            private global::System.Collections.Generic.HashSet<TKey> seenKeys;
            /// <summary>
            /// The set is taken from SeenKeys, not created here, so keys added during one pass stay
            /// in the set for any later pass that shares it.
            /// </summary>
            public global::System.Collections.Generic.HashSet<TKey> SeenKeys;
            private global::System.Func<TSource, TKey> keySelector;
            public global::System.Func<TSource, TKey> KeySelector;
            /// <summary>
            /// Holds the open source enumerator between MoveNext calls; it is null before the first
            /// call and after cleanup.
            /// </summary>
            private global::System.Collections.Generic.IEnumerator<TSource> enumerator;

            /// <summary>
            /// The state passed in decides whether GetEnumerator may later hand out this same
            /// object.
            /// </summary>
            [global::System.Diagnostics.DebuggerHidden]
            public DistinctByIterator(int state)
            {
                this.state = state;
                this.threadId = global::alleBex.Document2.CurrentThreadId();
            }

            /// <summary>
            /// The source enumerator is released only when the state is one of the two values read
            /// here. Working fields are cleared and the state is reset in every case, so calling
            /// Dispose twice is harmless.
            /// </summary>
            [global::System.Diagnostics.DebuggerHidden]
            void global::System.IDisposable.Dispose()
            {
                int num = this.state;
                if (num == global::alleBex.ResourceData.ReadInt32(111048) || num == global::alleBex.ResourceData.ReadInt32(111052))
                {
                    // Placing the release in a finally block, after an empty try, keeps it out of
                    // the path of anything that could stop the block part way.
                    try
                    {
                    }
                    finally
                    {
                        this.DisposeEnumerator();
                    }
                }
                this.enumerator = null;
                this.state = ResourceData.ReadInt32(111056);
            }

            /// <summary>
            /// Each call resumes from the saved state, pulls source elements until one has an
            /// unseen key, stores it in current and returns. When the source runs out, it releases
            /// the source enumerator.
            /// </summary>
            bool global::System.Collections.IEnumerator.MoveNext()
            {
                bool finished = false;
                bool result;
                try
                {
                    int num = this.state;
                    if (num == 0)
                    {
                        this.state = ResourceData.ReadInt32(111068);
                        // The source is enumerated only on the first MoveNext, so building the
                        // iterator alone never touches the source.
                        this.enumerator = this.source.GetEnumerator();
                        this.state = ResourceData.ReadInt32(111072);
                    }
                    else
                    {
                        // Any state other than the two handled here is ended or disposed, so the
                        // call returns without reading the source again.
                        if (num != ResourceData.ReadInt32(111060))
                        {
                            result = (ResourceData.ReadInt32(111064) != 0);
                            finished = true;
                            return result;
                        }
                        this.state = ResourceData.ReadInt32(111084);
                    }
                    // The loop continues while ViewFilter.Advance reports another element from the
                    // shared enumerator.
                    while (ViewFilter.Advance(this.enumerator))
                    {
                        TSource item = this.enumerator.Current;
                        // HashSet.Add returns false for a key that is already present. For
                        // example, with a first-letter key over apple, avocado and banana, this
                        // yields apple and banana and skips avocado.
                        if (this.seenKeys.Add(this.keySelector.Invoke(item)))
                        {
                            this.current = item;
                            this.state = ResourceData.ReadInt32(111076);
                            result = (ResourceData.ReadInt32(111080) != 0);
                            finished = true;
                            return result;
                        }
                    }
                    // The source is exhausted, so it is released and the field is nulled; a later
                    // Dispose then has nothing left to release.
                    this.DisposeEnumerator();
                    this.enumerator = null;
                    result = (ResourceData.ReadInt32(111088) != 0);
                    finished = true;
                }
                finally
                {
                    // finished is still false only when an exception escaped the try block;
                    // Dispose then releases the source enumerator before the exception leaves.
                    if (!finished)
                    {
                        ((global::System.IDisposable)this).Dispose();
                    }
                }
                return result;
            }

            /// <summary>
            /// The state is changed before release, so Dispose will not try to release the same
            /// enumerator again. A null enumerator, when the source was never opened, is skipped.
            /// </summary>
            private void DisposeEnumerator()
            {
                this.state = ResourceData.ReadInt32(111092);
                if (this.enumerator != null)
                {
                    InstanceHolder0177.Release(this.enumerator);
                }
            }

            /// <summary>
            /// Returns the element stored by the last MoveNext that yielded; before the first such
            /// call it is the default for TSource.
            /// </summary>
            TSource global::System.Collections.Generic.IEnumerator<TSource>.Current
            {
                [global::System.Diagnostics.DebuggerHidden]
                get
                {
                    return this.current;
                }
            }

            /// <summary>
            /// Reset always throws the exception built by Slot1182.NotSupported; to restart, call
            /// GetEnumerator for a fresh enumeration.
            /// </summary>
            [global::System.Diagnostics.DebuggerHidden]
            void global::System.Collections.IEnumerator.Reset()
            {
                throw Slot1182.NotSupported();
            }

            object global::System.Collections.IEnumerator.Current
            {
                [global::System.Diagnostics.DebuggerHidden]
                get
                {
                    return this.current;
                }
            }

            [global::System.Diagnostics.DebuggerHidden]
            global::System.Collections.Generic.IEnumerator<TSource> global::System.Collections.Generic.IEnumerable<TSource>.GetEnumerator()
            {
                global::alleBex.EnumerableExtensions.DistinctByIterator<TSource, TKey> iterator;
                if (this.state == ResourceData.ReadInt32(111096) && this.threadId == Document2.CurrentThreadId())
                {
                    this.state = ResourceData.ReadInt32(111100);
                    iterator = this;
                }
                else
                {
                    iterator = new global::alleBex.EnumerableExtensions.DistinctByIterator<TSource, TKey>(ResourceData.ReadInt32(111104));
                }
                iterator.source = this.Source;
                iterator.keySelector = this.KeySelector;
                // The same HashSet reference is passed on, not a copy, so this enumeration and the
                // template share their key set.
                iterator.seenKeys = this.SeenKeys;
                return iterator;
            }

            [global::System.Diagnostics.DebuggerHidden]
            global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator()
            {
                return ((global::System.Collections.Generic.IEnumerable<TSource>)this).GetEnumerator();
            }
        }

        /// <summary>
        /// Yields source elements in order, keeping a list of what it has yielded. Each new element
        /// is checked, through a PairPredicateBinding and HasAny, against that list, and it is
        /// yielded only when no match is reported.
        /// </summary>
        private sealed class FilterCollectIterator<ElementType2> : global::System.Collections.Generic.IEnumerable<ElementType2>, global::System.Collections.IEnumerable, global::System.Collections.Generic.IEnumerator<ElementType2>, global::System.IDisposable, global::System.Collections.IEnumerator
        {
            private int state;
            private ElementType2 current;
            private int threadId;
            /// <summary>
            /// Working copy of PairPredicate. MoveNext places it in the holder that every binding
            /// reads.
            /// </summary>
            private global::System.Func<ElementType2, ElementType2, bool> pairPredicate;
            public global::System.Func<ElementType2, ElementType2, bool> PairPredicate;
            private global::System.Collections.Generic.IEnumerable<ElementType2> source;
            public global::System.Collections.Generic.IEnumerable<ElementType2> Source;
            /// <summary>
            /// Holder and list are created at state 0 in MoveNext, so each enumeration starts with
            /// its own empty list.
            /// </summary>
            private global::alleBex.EnumerableExtensions.PairPredicateHolder<ElementType2> holder;
            private global::System.Collections.Generic.List<ElementType2> collected;
            private global::System.Collections.Generic.IEnumerator<ElementType2> enumerator;

            [global::System.Diagnostics.DebuggerHidden]
            public FilterCollectIterator(int state)
            {
                this.state = state;
                this.threadId = global::alleBex.Document2.CurrentThreadId();
            }

            /// <summary>
            /// Besides releasing the source, this clears the holder and the collected list so they
            /// are not kept alive by a finished enumerator.
            /// </summary>
            [global::System.Diagnostics.DebuggerHidden]
            void global::System.IDisposable.Dispose()
            {
                int num = this.state;
                if (num == ResourceData.ReadInt32(111108) || num == ResourceData.ReadInt32(111112))
                {
                    try
                    {
                    }
                    finally
                    {
                        this.DisposeEnumerator();
                    }
                }
                this.holder = null;
                this.collected = null;
                this.enumerator = null;
                this.state = ResourceData.ReadInt32(111116);
            }

            bool global::System.Collections.IEnumerator.MoveNext()
            {
                bool finished = false;
                bool result;
                try
                {
                    int num = this.state;
                    if (num == 0)
                    {
                        this.state = ResourceData.ReadInt32(111128);
                        // One holder serves every binding in this enumeration, so the predicate is
                        // stored once and not per element.
                        this.holder = new global::alleBex.EnumerableExtensions.PairPredicateHolder<ElementType2>();
                        this.holder.Predicate = this.pairPredicate;
                        this.collected = new global::System.Collections.Generic.List<ElementType2>();
                        this.enumerator = this.source.GetEnumerator();
                        this.state = ResourceData.ReadInt32(111132);
                    }
                    else
                    {
                        if (num != ResourceData.ReadInt32(111120))
                        {
                            result = (ResourceData.ReadInt32(111124) != 0);
                            finished = true;
                            return result;
                        }
                        this.state = ResourceData.ReadInt32(111144);
                    }
                    while (ViewFilter.Advance(this.enumerator))
                    {
                        // A new binding is made per element, fixing this element as Value while
                        // sharing the holder's predicate.
                        global::alleBex.EnumerableExtensions.PairPredicateBinding<ElementType2> binding = new global::alleBex.EnumerableExtensions.PairPredicateBinding<ElementType2>();
                        binding.Holder = this.holder;
                        binding.Value = this.enumerator.Current;
                        // The element is tested against every item collected so far. With n items
                        // yielded, the next element may need up to n predicate calls, so total
                        // work grows with the square of the output size.
                        if (!global::alleBex.EnumerableExtensions.HasAny<ElementType2>(this.collected, new global::System.Func<ElementType2, bool>(binding.Matches)))
                        {
                            // The element is added before it is returned, so every later element
                            // is also tested against it.
                            this.collected.Add(binding.Value);
                            this.current = binding.Value;
                            this.state = ResourceData.ReadInt32(111136);
                            result = (ResourceData.ReadInt32(111140) != 0);
                            finished = true;
                            return result;
                        }
                    }
                    this.DisposeEnumerator();
                    this.enumerator = null;
                    result = (ResourceData.ReadInt32(111148) != 0);
                    finished = true;
                }
                finally
                {
                    if (!finished)
                    {
                        ((global::System.IDisposable)this).Dispose();
                    }
                }
                return result;
            }

            /// <summary>
            /// The state is changed before release, keeping Dispose from releasing the same
            /// enumerator twice. A null enumerator is not released.
            /// </summary>
            private void DisposeEnumerator()
            {
                this.state = ResourceData.ReadInt32(111152);
                if (this.enumerator != null)
                {
                    InstanceHolder0177.Release(this.enumerator);
                }
            }

            ElementType2 global::System.Collections.Generic.IEnumerator<ElementType2>.Current
            {
                [global::System.Diagnostics.DebuggerHidden]
                get
                {
                    return this.current;
                }
            }

            [global::System.Diagnostics.DebuggerHidden]
            void global::System.Collections.IEnumerator.Reset()
            {
                throw Slot1182.NotSupported();
            }

            object global::System.Collections.IEnumerator.Current
            {
                [global::System.Diagnostics.DebuggerHidden]
                get
                {
                    return this.current;
                }
            }

            /// <summary>
            /// The same reuse rule as the other classes applies. Only Source and PairPredicate are
            /// copied, because the holder and list are rebuilt when MoveNext starts.
            /// </summary>
            [global::System.Diagnostics.DebuggerHidden]
            global::System.Collections.Generic.IEnumerator<ElementType2> global::System.Collections.Generic.IEnumerable<ElementType2>.GetEnumerator()
            {
                global::alleBex.EnumerableExtensions.FilterCollectIterator<ElementType2> iterator;
                if (this.state == ResourceData.ReadInt32(111156) && this.threadId == Document2.CurrentThreadId())
                {
                    this.state = ResourceData.ReadInt32(111160);
                    iterator = this;
                }
                else
                {
                    iterator = new global::alleBex.EnumerableExtensions.FilterCollectIterator<ElementType2>(ResourceData.ReadInt32(111164));
                }
                iterator.source = this.Source;
                iterator.pairPredicate = this.PairPredicate;
                return iterator;
            }

            [global::System.Diagnostics.DebuggerHidden]
            global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator()
            {
                return ((global::System.Collections.Generic.IEnumerable<ElementType2>)this).GetEnumerator();
            }
        }

        /// <summary>
        /// Yields pair.Item1 and then pair.Item2, with no source enumerator, so Dispose only has to
        /// change the state.
        /// </summary>
        private sealed class TupleIterator<ElementType2> : global::System.Collections.Generic.IEnumerable<ElementType2>, global::System.Collections.IEnumerable, global::System.Collections.Generic.IEnumerator<ElementType2>, global::System.IDisposable, global::System.Collections.IEnumerator
        {
            private int state;
            private ElementType2 current;
            private int threadId;
            private global::System.ValueTuple<ElementType2, ElementType2> pair;
            /// <summary>
            /// Pair is the template and pair is the working copy. ValueTuple is a struct, so the
            /// copy is by value, and later writes to Pair do not reach an enumeration already
            /// handed out.
            /// </summary>
            public global::System.ValueTuple<ElementType2, ElementType2> Pair;

            [global::System.Diagnostics.DebuggerHidden]
            public TupleIterator(int state)
            {
                this.state = state;
                this.threadId = global::alleBex.Document2.CurrentThreadId();
            }

            [global::System.Diagnostics.DebuggerHidden]
            void global::System.IDisposable.Dispose()
            {
                this.state = ResourceData.ReadInt32(111168);
            }

            /// <summary>
            /// The literal cases decide what is exposed: state 0 loads Item1 into current, state 1
            /// loads Item2, and state 2 only moves the state on. The result of each branch is
            /// whether the value read from ResourceData is nonzero.
            /// </summary>
            bool global::System.Collections.IEnumerator.MoveNext()
            {
                switch (this.state)
                {
                    // Any other state, such as after Dispose, returns without changing current.
                    default:
                        return ResourceData.ReadInt32(111172) != 0;
                    case 0:
                        this.state = ResourceData.ReadInt32(111176);
                        this.current = this.pair.Item1;
                        this.state = ResourceData.ReadInt32(111180);
                        return ResourceData.ReadInt32(111184) != 0;
                    case 1:
                        this.state = ResourceData.ReadInt32(111188);
                        this.current = this.pair.Item2;
                        this.state = ResourceData.ReadInt32(111192);
                        return ResourceData.ReadInt32(111196) != 0;
                    case 2:
                        this.state = ResourceData.ReadInt32(111200);
                        return ResourceData.ReadInt32(111204) != 0;
                }
            }

            ElementType2 global::System.Collections.Generic.IEnumerator<ElementType2>.Current
            {
                [global::System.Diagnostics.DebuggerHidden]
                get
                {
                    return this.current;
                }
            }

            [global::System.Diagnostics.DebuggerHidden]
            void global::System.Collections.IEnumerator.Reset()
            {
                throw Slot1182.NotSupported();
            }

            object global::System.Collections.IEnumerator.Current
            {
                [global::System.Diagnostics.DebuggerHidden]
                get
                {
                    return this.current;
                }
            }

            [global::System.Diagnostics.DebuggerHidden]
            global::System.Collections.Generic.IEnumerator<ElementType2> global::System.Collections.Generic.IEnumerable<ElementType2>.GetEnumerator()
            {
                global::alleBex.EnumerableExtensions.TupleIterator<ElementType2> iterator;
                if (this.state == ResourceData.ReadInt32(111208) && this.threadId == Document2.CurrentThreadId())
                {
                    this.state = ResourceData.ReadInt32(111212);
                    iterator = this;
                }
                else
                {
                    iterator = new global::alleBex.EnumerableExtensions.TupleIterator<ElementType2>(ResourceData.ReadInt32(111216));
                }
                // The pair is assigned on both branches, so a reused object and a new one start
                // from the same values.
                iterator.pair = this.Pair;
                return iterator;
            }

            [global::System.Diagnostics.DebuggerHidden]
            global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator()
            {
                return ((global::System.Collections.Generic.IEnumerable<ElementType2>)this).GetEnumerator();
            }
        }
    }
}
