using System;
using System.Collections;
using System.Collections.Generic;

namespace alleBex
{
    // The members of EnumerableExtensions that its first-commit pieces use but no piece defines.
    internal static partial class EnumerableExtensions
    {
        /// <summary>
        /// The pair predicate of one FilterCollectIterator enumeration.
        /// </summary>
        private sealed class PairPredicateHolder<T>
        {
            public Func<T, T, bool> Predicate;
        }

        /// <summary>
        /// Binds one source item (Value) so the pair predicate can be tested against each item
        /// already collected.
        /// </summary>
        private sealed class PairPredicateBinding<T>
        {
            public PairPredicateHolder<T> Holder;
            public T Value;

            internal bool Matches(T collected)
            {
                return Holder.Predicate(collected, Value);
            }
        }

        /// <summary>
        /// Lazily yields the source items that pass Predicate, running Action on each of them
        /// just before it is returned.
        /// </summary>
        private sealed partial class ActionFilterIterator<ElementType2>
        {
            private int state;
            private ElementType2 current;
            private int initialThreadId;
            private IEnumerable<ElementType2> source;
            public IEnumerable<ElementType2> Source;
            private Func<ElementType2, bool> predicate;
            public Func<ElementType2, bool> Predicate;
            private Action<ElementType2> action;
            public Action<ElementType2> Action;
            private IEnumerator<ElementType2> enumerator;

            public ActionFilterIterator(int state)
            {
                this.state = state;
                this.initialThreadId = Document2.CurrentThreadId();
            }

            bool IEnumerator.MoveNext()
            {
                if (state == 0)
                {
                    enumerator = source.GetEnumerator();
                    state = 1;
                }
                else if (state != 1)
                {
                    return false;
                }
                try
                {
                    while (enumerator.MoveNext())
                    {
                        ElementType2 item = enumerator.Current;
                        if (predicate(item))
                        {
                            action(item);
                            current = item;
                            return true;
                        }
                    }
                }
                catch
                {
                    ((IDisposable)this).Dispose();
                    throw;
                }
                ((IDisposable)this).Dispose();
                return false;
            }

            void IDisposable.Dispose()
            {
                if (enumerator != null)
                {
                    enumerator.Dispose();
                    enumerator = null;
                }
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
}
