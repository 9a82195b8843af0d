/*
 * Hand-written iterator classes for sequence operations, with each IEnumerable that can also act
 * as its own IEnumerator holding a state integer, the current element and the creating thread's
 * id. NodeFlattener walks nested sequences depth-first with a stack of enumerators and yields only
 * leaf elements, while SequenceFilter supplies a child selector of the shape the flattener
 * expects. LazyValueSequence and DualFactorySequence build sequences from factory delegates, so
 * nothing is computed until enumeration starts.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace alleBex
{
    internal static partial class SequenceIterators
    {
        private sealed partial class MergeSource<ElementType2>
        {
            private sealed partial class MergeEnumerator : IEnumerable<ElementType2>, IEnumerable, IEnumerator<ElementType2>, IEnumerator, IDisposable
            {
                private void ReleaseEnumerator()
                {
                    // The state is set before the inner enumerator is disposed, and a null
                    // enumerator is skipped, so this runs even if enumeration never started.
                    state = ResourceData.ReadInt32(128700);
                    if (enumerator != null)
                    {
                        enumerator.Dispose();
                    }
                }

                ElementType2 IEnumerator<ElementType2>.Current
                {
                    get { return current; }
                }

                void IEnumerator.Reset()
                {
                    throw new NotSupportedException();
                }

                object IEnumerator.Current
                {
                    get { return current; }
                }

                IEnumerator<ElementType2> IEnumerable<ElementType2>.GetEnumerator()
                {
                    // The instance is handed back as its own enumerator only when its state
                    // matches the expected value and the caller is on the creating thread; any
                    // other call gets a fresh MergeEnumerator sharing the same Owner, so
                    // concurrent or repeated enumerations never share position.
                    if (state == ResourceData.ReadInt32(128704) && initialThreadId == Environment.CurrentManagedThreadId)
                    {
                        state = ResourceData.ReadInt32(128708);
                        return this;
                    }
                    return new MergeEnumerator(ResourceData.ReadInt32(128712)) { Owner = Owner };
                }

                IEnumerator IEnumerable.GetEnumerator()
                {
                    return ((IEnumerable<ElementType2>)this).GetEnumerator();
                }
            }
        }

        private sealed class SequenceFilter
        {
            public Func<IEnumerable, bool> predicate;

            /// <summary>
            /// Returns the item as an IEnumerable only if it converts to one and the predicate
            /// accepts it, otherwise null; this matches the Func&lt;object, IEnumerable&gt; shape
            /// of NodeFlattener.childSelector.
            /// </summary>
            internal IEnumerable FilterMatching(object item)
            {
                var enumerableItem = EnumerableCaster.AsEnumerable(item);
                return (enumerableItem == null || !predicate(enumerableItem)) ? (IEnumerable)null : enumerableItem;
            }
        }

        private sealed class NodeFlattener
        {
            public IEnumerable source;
            public Func<object, IEnumerable> childSelector;

            /// <summary>
            /// Lazy: source.GetEnumerator is only called on the first MoveNext. For source [1,
            /// [2,3], 4], with a selector returning lists and null for numbers, the outer
            /// enumerator yields 1, then is pushed when [2,3] arrives; the inner one yields 2 and
            /// 3, is disposed, and the outer is popped to yield 4. Elements with children are never
            /// yielded themselves.
            /// </summary>
            internal IEnumerable<object> Flatten()
            {
                // Iterate the content of the enumberable parameter
                IEnumerator enumerator = source.GetEnumerator();

                // Initialise a stack to act as a bookmark
                Stack<IEnumerator> enumeratorStack = new Stack<IEnumerator>();
                enumeratorStack.Push(enumerator);

                try
                {
                    // The loop continues while the stack count is above the value read from
                    // ResourceData.
                    while (enumeratorStack.Count > ResourceData.ReadInt32(128752))
                    {
                        enumerator = enumeratorStack.Pop();

                        // From the enumeration
                        while (enumerator.MoveNext())
                        {
                            // Check if there are sub-items to the item at hand
                            var newSeq = childSelector(enumerator.Current);

                            // If there are, put the current enumerator aside, get a new one from
                            // the sub-items collection and make it current
                            if (newSeq != null)
                            {
                                enumeratorStack.Push(enumerator);
                                enumerator = newSeq.GetEnumerator();
                                continue;
                            }

                            yield return enumerator.Current;
                        }

                        // Enumerators that do not implement IDisposable are skipped here and in
                        // the finally block.
                        var disposable = DisposableCaster.TryCast(enumerator);
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                        enumerator = EnumeratorHolder.Enumerator;
                    }
                }
                finally
                {
                    // Runs when the consumer stops early or an exception escapes, disposing the
                    // active enumerator and every suspended one still on the stack.
                    var disposable = DisposableCaster.TryCast(enumerator);
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                    foreach (var pending in enumeratorStack)
                    {
                        var pendingDisposable = DisposableCaster.TryCast(pending);
                        if (pendingDisposable != null)
                        {
                            pendingDisposable.Dispose();
                        }
                    }
                }
            }
        }

        private sealed class LazyValueSequence<ElementType2>
        {
            public Func<ElementType2> valueFactory;

            internal IEnumerable<ElementType2> Generate()
            {
                // The factory runs on the first MoveNext of each enumeration, not when the
                // sequence is created, so a new enumeration calls it again.
                yield return valueFactory();
            }
        }

        private sealed partial class DualFactorySequence<ElementType2>
        {
            public Func<ElementType2> firstFactory;
            public Func<ElementType2> secondFactory;

            internal IEnumerable<ElementType2> Generate()
            {
                return new DualFactoryIterator(ResourceData.ReadInt32(113860)) { Owner = this };
            }

            private sealed partial class DualFactoryIterator : IEnumerable<ElementType2>, IEnumerable, IEnumerator<ElementType2>, IEnumerator, IDisposable
            {
                private int state;
                private ElementType2 current;
                private int initialThreadId;
                public DualFactorySequence<ElementType2> Owner;

                /// <summary>
                /// Records the creating thread so that later enumerator requests can be checked
                /// against it.
                /// </summary>
                public DualFactoryIterator(int state)
                {
                    this.state = state;
                    initialThreadId = Environment.CurrentManagedThreadId;
                }

                void IDisposable.Dispose()
                {
                }
            }
        }
    }
}
