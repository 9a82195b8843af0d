using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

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

        /// <summary>
        /// Whether value is one of values, by the default equality of T.
        /// </summary>
        public static bool IsOneOf<T>(T value, IEnumerable<T> values)
        {
            return values != null && values.Contains(value);
        }

        /// <summary>
        /// The sequence, or an empty one when it is null.
        /// </summary>
        public static IEnumerable<T> OrEmpty<T>(IEnumerable<T> source)
        {
            return source ?? Enumerable.Empty<T>();
        }

        /// <summary>
        /// The items of the sequence behind a plain sequence, so the caller cannot cast the
        /// result back to the source's list or array type.
        /// </summary>
        public static IEnumerable<T> AsSequence<T>(IEnumerable<T> source)
        {
            if (source == null)
            {
                throw new System.ArgumentNullException(nameof(source));
            }
            return source.Select(item => item);
        }

        /// <summary>
        /// The texts that are neither null nor empty.
        /// </summary>
        public static IEnumerable<string> WhereNotEmpty(IEnumerable<string> source)
        {
            return source.Where(text => !string.IsNullOrEmpty(text));
        }

        /// <summary>
        /// Whether the sequence is null or has no items (short for IsNullOrEmpty).
        /// </summary>
        public static bool IsNoE<T>(this IEnumerable<T> source)
        {
            return source == null || !source.Any();
        }

        /// <summary>
        /// The distinct items of the sequence as a set.
        /// </summary>
        public static HashSet<T> ToHashSet<T>(IEnumerable<T> source)
        {
            return new HashSet<T>(source);
        }

        /// <summary>
        /// Whether the two values are equal by the default equality of T (no boxing for enums).
        /// </summary>
        public static bool TypedEquals<T>(this T value, T other)
        {
            return EqualityComparer<T>.Default.Equals(value, other);
        }

        /// <summary>
        /// The items whose key has not been seen before, in their order: the first item of each
        /// key is kept.
        /// </summary>
        public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
        {
            return DistinctBy(source, keySelector, new HashSet<TKey>());
        }
    }
}
