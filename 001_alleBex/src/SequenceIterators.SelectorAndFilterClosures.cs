/*
 * Provides small cached delegate targets for sequence operators. Each nested generic class pairs
 * static delegate fields with a shared singleton Instance whose methods can be bound into those
 * fields, as GetFirstError does with IsNotSentinelFunc. Most methods are plain projections or null
 * tests, while a few read integer constants from ResourceData on every call. QueryContainer holds
 * the inputs of a key-matching query and passes them to a QueryEnumerator, a paused-state iterator
 * whose Dispose releases its inner and outer enumerators according to the state it stopped in.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static partial class SequenceIterators
    {
        private sealed partial class ValueSelector<TKey, TValue>
        {
            /// <summary>
            /// Projects a key/value pair to its value, so a pair sequence can be mapped with a
            /// method-group delegate.
            /// </summary>
            internal TValue SelectValue(KeyValuePair<TKey, TValue> pair)
            {
                return pair.Value;
            }
        }

        /// <summary>
        /// Static fields belong to each closed generic type, so every TKey/TValue combination keeps
        /// its own delegates and Instance.
        /// </summary>
        private sealed class TupleSelectors<TKey, TValue>
        {
            public static Func<ValueTuple<TKey, TValue>, TKey> TupleKeySelector;
            public static Func<ValueTuple<TKey, TValue>, TValue> TupleValueSelector;
            public static readonly TupleSelectors<TKey, TValue> Instance = new TupleSelectors<TKey, TValue>();

            internal TKey GetTupleKey(ValueTuple<TKey, TValue> tuple)
            {
                return tuple.Item1;
            }

            internal TValue GetTupleValue(ValueTuple<TKey, TValue> tuple)
            {
                return tuple.Item2;
            }
        }

        private sealed class StringSelectors<TSource>
        {
            public static Func<TSource, string> StringifyFunc;
            public static readonly StringSelectors<TSource> Instance = new StringSelectors<TSource>();

            internal string ToText(TSource item)
            {
                // A null item gives an empty string instead of throwing, and a ToString that
                // returns null also ends as an empty string through the second ??.
                return item?.ToString() ?? string.Empty;
            }
        }

        private sealed class SelectorCache<T>
        {
            public static Func<IEnumerable<T>, IEnumerator<T>> GetEnumeratorFunc;
            public static readonly SelectorCache<T> Instance = new SelectorCache<T>();

            internal IEnumerator<T> EnumerateItems(IEnumerable<T> sequence)
            {
                // A null sequence throws NullReferenceException here, because GetEnumerator is
                // called without a check.
                return sequence.GetEnumerator();
            }
        }

        private sealed class CountingSelectors<TSource>
        {
            public static Func<TSource, TSource> IdentityFunc;
            public static Func<TSource, int> ReturnIntFunc;
            public static Func<int, TSource, TSource, int> AccumulateFunc;
            public static Func<KeyValuePair<TSource, int>, bool> ValueMatchesFunc;
            public static Func<KeyValuePair<TSource, int>, TSource> EntryKeySelector;
            public static readonly CountingSelectors<TSource> Instance = new CountingSelectors<TSource>();

            internal TSource Identity(TSource value)
            {
                return value;
            }

            internal int ReturnConstant(TSource value)
            {
                // The argument is ignored; the constant is reread from ResourceData on each call.
                return ResourceData.ReadInt32(113600);
            }

            internal int AccumulateCounts(int count, TSource value, TSource other)
            {
                // Only count affects the result: it is raised by one resource constant and passed
                // with a second constant to SelfInstanceHolder602, while value and other are
                // unused.
                return SelfInstanceHolder602.Invoke(count + ResourceData.ReadInt32(113604), ResourceData.ReadInt32(113608));
            }

            internal bool ValueMatches(KeyValuePair<TSource, int> entry)
            {
                // Only the entry's integer is compared with a resource constant; the key is not
                // examined.
                return entry.Value == ResourceData.ReadInt32(113612);
            }

            internal TSource GetEntryKey(KeyValuePair<TSource, int> entry)
            {
                return entry.Key;
            }
        }

        private sealed class EnumeratorFirstHelper<T1, T2, T3, T4, TResult>
        {
            public static Func<KeyValuePair<int, IEnumerator>, bool> IsNotSentinelFunc;
            public static ArrayFactory<IEnumerator, Exception> ErrorFactory;
            public static readonly EnumeratorFirstHelper<T1, T2, T3, T4, TResult> Instance = new EnumeratorFirstHelper<T1, T2, T3, T4, TResult>();

            /// <summary>
            /// Locates the first slot holding the EnumeratorHolder.Enumerator marker and builds an
            /// exception from that slot's ordinal name. For example, if slots are (0, e0), (1,
            /// marker), First stops at index 1 and OrdinalNames[1] is combined with a resource
            /// string. If no slot matches, First throws InvalidOperationException.
            /// </summary>
            internal Exception GetFirstError(IEnumerator[] enumerators)
            {
                IEnumerable<KeyValuePair<int, IEnumerator>> indexed = IndexItems<IEnumerator>(enumerators);
                Func<KeyValuePair<int, IEnumerator>, bool> predicate = IsNotSentinelFunc;
                // The delegate is created and stored on first use, so later calls reuse the cached
                // instance.
                if (predicate == null)
                {
                    predicate = Instance.IsSentinelEntry;
                    IsNotSentinelFunc = predicate;
                }
                KeyValuePair<int, IEnumerator> entry = indexed.First(predicate);
                int position = KeyAccessor.Invoke(ref entry);
                return StaticHolder1011.Invoke(Canyon3.Invoke(OrdinalNames[position], StringResource.ReadString(384105)));
            }

            internal bool IsSentinelEntry(KeyValuePair<int, IEnumerator> entry)
            {
                // Casting both sides to object forces a reference comparison, so an overridden
                // Equals is never consulted.
                return (object)SlotHolder027.Invoke(ref entry) == (object)EnumeratorHolder.Enumerator;
            }
        }

        private sealed class FuncInvokers<T>
        {
            public static Func<Func<T>, T> InvokeFactoryFunc;
            public static readonly FuncInvokers<T> Instance = new FuncInvokers<T>();

            internal T RunFactory(Func<T> factory)
            {
                return factory();
            }
        }

        private sealed class NullValueFilter<T>
        {
            public static Func<T, bool> IsNullFunc;
            public static readonly NullValueFilter<T> Instance = new NullValueFilter<T>();

            internal bool IsNull(T value)
            {
                // For a non-nullable value type the boxed value is never null, so this returns
                // false; a Nullable<T> without a value boxes to null and returns true.
                return (object)value == null;
            }
        }

        private sealed class NullReferenceFilter<T>
        {
            public static Func<T, bool> IsNullPredicate;
            public static readonly NullReferenceFilter<T> Instance = new NullReferenceFilter<T>();

            internal bool TestIsNull(T value)
            {
                // Same boxing rule as IsNull: only references and empty Nullable<T> values count
                // as null.
                return (object)value == null;
            }
        }

        private sealed partial class QueryContainer<TOuter, TInner, TKey, TResult>
        {
            /// <summary>
            /// These inputs are read later by the enumerator through owner, so they must be
            /// assigned before enumeration begins.
            /// </summary>
            public IEnumerable<TInner> Source;
            public Func<TInner, TKey> KeySelector;
            public IEqualityComparer<TKey> KeyComparer;
            public IEnumerable<TOuter> OuterSequence;
            public Func<TOuter, TKey> OuterKeySelector;
            public Func<TOuter, TInner, TResult> ResultSelector;
            public Func<TOuter, TResult> OuterResultSelector;
            public Func<TInner, TResult> InnerResultSelector;

            internal IEnumerable<TResult> BuildGroups()
            {
                // Only creates the iterator with a starting state from ResourceData and links it
                // to this container; no items are read until enumeration.
                return new QueryEnumerator(ResourceData.ReadInt32(113616)) { owner = this };
            }

            internal KeyValuePair<TKey, TInner> MakeKeyPair(TInner item)
            {
                // KeySelector runs immediately for each item, so a null selector or a throwing key
                // function fails here.
                return new KeyValuePair<TKey, TInner>(KeySelector(item), item);
            }

            private sealed partial class QueryEnumerator : IEnumerable<TResult>, IEnumerable, IEnumerator<TResult>, IEnumerator, IDisposable
            {
                /// <summary>
                /// Records where the iterator paused; Dispose checks ranges of this value to decide
                /// which enumerators are still open.
                /// </summary>
                private int state;
                private TResult current;
                private int initialThreadId;
                public QueryContainer<TOuter, TInner, TKey, TResult> owner;
                private KeyValuePair<TKey, TInner>[] entries;
                private ILookup<TKey, TInner> lookup;
                private HashSet<TKey> seenKeys;
                private IEnumerator<TOuter> outerEnumerator;
                private TOuter outerItem;
                private IEnumerator<TInner> innerEnumerator;
                private KeyValuePair<TKey, TInner>[] entriesCopy;
                private int index;

                public QueryEnumerator(int state)
                {
                    this.state = state;
                    // Captures the creating thread's id through Document2 at construction.
                    initialThreadId = Document2.Invoke();
                }

                void IDisposable.Dispose()
                {
                    int currentState = state;
                    // Each test uses the unsigned range trick: (uint)(s - a) <= (uint)b is true
                    // exactly when a <= s <= a + b. With a = 3 and b = 2, states 3, 4 and 5 pass,
                    // while 2 wraps to uint.MaxValue and fails.
                    bool inOuterLoop = (uint)(currentState - ResourceData.ReadInt32(123676)) <= (uint)ResourceData.ReadInt32(123680)
                        || (uint)(currentState - ResourceData.ReadInt32(123684)) <= (uint)ResourceData.ReadInt32(123688);
                    if (!inOuterLoop)
                    {
                        // States outside both ranges have nothing to release.
                        return;
                    }
                    try
                    {
                        // The inner enumerator is only open in this narrower set of states, so it
                        // is released first and only then.
                        bool inInnerLoop = currentState == ResourceData.ReadInt32(123692)
                            || (uint)(currentState - ResourceData.ReadInt32(123696)) <= (uint)ResourceData.ReadInt32(123700);
                        if (inInnerLoop)
                        {
                            DisposeInnerEnumerator();
                        }
                    }
                    finally
                    {
                        // Placed in finally so the outer enumerator is still disposed when
                        // disposing the inner one throws.
                        DisposeEnumerator();
                    }
                }
            }
        }
    }
}
