/*
 * Extension helpers for sequences, dictionaries, sets and lists. The GetOrAdd overloads all end in
 * the factory overload, which writes a value only when the key is missing. The DistinctBy
 * overloads all end in one lazy iterator that records keys in a set the caller can keep and reuse.
 * UpsertBy uses that iterator to map each key to the index of its first list item before it merges
 * new items in.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex {

#pragma warning disable CA1050 // Declare types in namespaces
#pragma warning disable S1118 // Utility classes should not have public constructors
    internal static partial class EnumerableExtensions {
        public static Boolean AllAdjacent<TSource>(this IEnumerable<TSource> source, Func<TSource, TSource, Boolean> predicate) {
            // Compares each item with the one right before it and stops at the first pair that
            // fails, so an empty or one-item sequence gives true without calling the predicate.
            var e = source.GetEnumerator(); try {
                if (e.MoveNext()) {
                    var previous = e.Current;
                    while (e.MoveNext()) { if (!predicate(previous, e.Current)) return false; previous = e.Current; }
                } return true;
            } finally {
                if (e != null)
                    e.Dispose();
            }
        }
        /// <summary>
        /// Builds a fresh TValue only when the key is missing, and stores it under that key.
        /// </summary>
        public static TValue GetOrAdd<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key) where TValue : new()
            => dictionary.GetOrAdd(key, _ => new TValue());
        public static TValue GetOrAdd<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key, TValue value) {
            // The value is captured in a lambda that the factory overload calls only when the key
            // is missing.
            var d = new { value };
            return dictionary.GetOrAdd(key, _ => d.value);
        }
        public static TValue GetOrAdd<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key, Func<TKey, TValue> valueFactory) {
            // The factory is called at most once, and only on a miss; its result is stored and
            // then returned.
            if (!dictionary.TryGetValue(key, out var existing))
                return dictionary[key] = valueFactory(key);
            else
                return existing;
        }
        /// <summary>
        /// The items whose key is shared with another item. With skipNullKeys, items without a key
        /// are not counted.
        /// </summary>
        public static IEnumerable<TSource> Duplicates<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector, bool skipNullKeys) =>
            source.Where(item => !skipNullKeys || keySelector(item) != null)
                  .GroupBy(keySelector)
                  .Where(group => group.Count() > 1)
                  .SelectMany(group => group);
        /// <summary>
        /// True when the sequence holds no item.
        /// </summary>
        public static bool None<TSource>(this IEnumerable<TSource> source) => !source.Any();
        /// <summary>
        /// True when the sequence holds no item.
        /// </summary>
        public static bool IsEmpty<TSource>(this IEnumerable<TSource> source) => !source.Any();
        /// <summary>
        /// True when the sequence is null or holds no item.
        /// </summary>
        public static bool IsNullOrEmpty<TSource>(this IEnumerable<TSource> source) => source == null || !source.Any();
        /// <summary>
        /// True when no item of the sequence meets the condition.
        /// </summary>
        public static bool None<TSource>(this IEnumerable<TSource> source, Func<TSource, bool> predicate) => !source.Any(predicate);
        /// <summary>
        /// The value stored under the key, or defaultValue when the key is missing; nothing is added.
        /// </summary>
        public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue) =>
            dictionary.TryGetValue(key, out var value) ? value : defaultValue;
        /// <summary>
        /// The value stored under the key, or the factory's value for the key when it is missing;
        /// nothing is added.
        /// </summary>
        public static TValue GetValueOrDefault<TKey, TValue>(IDictionary<TKey, TValue> dictionary, TKey key, Func<TKey, TValue> defaultValueFactory) =>
            dictionary.TryGetValue(key, out var value) ? value : defaultValueFactory(key);
        /// <summary>
        /// A null key gives defaultValue without a lookup, so TryGetValue never sees null.
        /// </summary>
        public static TValue GetOrDefault<TKey, TValue>(this IReadOnlyDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue) =>
            key is not null && dictionary.TryGetValue(key, out TValue value) ? value : defaultValue;

        public static void Deconstruct<TKey, TValue>(this KeyValuePair<TKey, TValue> pair, out TKey key, out TValue value) {
            key = pair.Key;
            value = pair.Value;
        }

        /// <summary>
        /// Lazy: each item is wrapped as T? only while the result is enumerated.
        /// </summary>
        public static IEnumerable<T?> AsNullable<T>(this IEnumerable<T> source) where T : struct {
            foreach (var item in source)
                yield return item;
        }
        public static HashSet<T> ToSet<T>(this IEnumerable<T> items)
            => items.ToHashSet();
        /// <summary>
        /// Items already in the set are skipped silently, because the bool from Add is discarded.
        /// </summary>
        public static void AddRange<T>(this HashSet<T> set, IEnumerable<T> items) {
            foreach (var item in items)
                _ = set.Add(item);
        }

        public static IEnumerable<TSource> DistinctBy<TSource>(this IEnumerable<TSource> source, out HashSet<TSource> seenKeys)
            => source.DistinctBy(item => item, out seenKeys);
        public static IEnumerable<TSource> DistinctBy<TSource>(this IEnumerable<TSource> source, HashSet<TSource> seenKeys)
            => source.DistinctBy(item => item, seenKeys);
        /// <summary>
        /// seenKeys is assigned at once, but it fills only as the returned sequence is enumerated,
        /// so it is complete only after a full pass.
        /// </summary>
        public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector, out HashSet<TKey> seenKeys) {
            seenKeys = [];
            return source.DistinctBy(keySelector, seenKeys);
        }
        /// <summary>
        /// An item is yielded only when its key was not yet in seenKeys. Keys already in a
        /// passed-in set filter items out, and a second pass over the same result yields nothing,
        /// because every key is by then in the set.
        /// </summary>
        public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector, HashSet<TKey> seenKeys) {
            foreach (var item in source) {
                if (seenKeys.Add(keySelector(item)))
                    yield return item;
            }
        }
        /// <summary>
        /// The first item is always yielded. Each later item is tested against its direct
        /// predecessor in the source, not the last item yielded. For example, [1,1,2,2] with (a,b)
        /// =&gt; a != b yields 1 and 2.
        /// </summary>
        public static IEnumerable<T> WhereAdjacent<T>(this IEnumerable<T> source, Func<T, T, bool> pairPredicate) {
            using var e = source.GetEnumerator();
            if (!e.MoveNext())
                yield break;
            var previous = e.Current;
            yield return previous;
            while (e.MoveNext()) {
                var current = e.Current;
                if (pairPredicate(previous, current))
                    yield return current;
                previous = current;
            }
        }


        public static void AddRange<T>(this System.ComponentModel.BindingList<T> list, IEnumerable<T> items) {
            foreach (var item in items)
                list.Add(item);
        }
        public static Int32 UpsertBy<TItem, TId>(this IList<TItem> list, IEnumerable<TItem> items, Func<TItem, TId> keySelector, Func<TItem, Boolean> filter = null) where TItem : class where TId : IEquatable<TId> {
            filter ??= _ => true;
            // Maps each key to the index of its first list item, or to -1 when that item fails the
            // filter. DistinctBy keeps only the first item per key, so ToDictionary never meets a
            // duplicate key.
            var dict = list.Select((item, index) => (keySelector(item), filter(item) ? index : -1)).DistinctBy(pair => pair.Item1, out var seenIds).ToDictionary(pair => pair.Item1, pair => pair.Item2);
            var added = 0;
            foreach (var item in items)
                if (dict.TryGetValue(keySelector(item), out var index)) {
                    // A known key with index -1 leaves the list unchanged. For example, with list
                    // [A(1), B(2)] where B fails the filter, items [A'(1), B'(2), C(3)] replace A,
                    // skip B', append C and return 1.
                    if (index >= 0)
                        list[index] = item;
                } else {
                    // Appended keys are not added to dict, so two incoming items with the same new
                    // key are both appended.
                    list.Add(item);
                    added++;
                }
            // Counts only the appended items, not the replaced ones.
            return added;
        }
        public static Boolean IsAnyOf<T>(this T value, params T[] values)
            => value.IsAnyOf((IEnumerable<T>)values);
        public static Boolean IsAnyOf<T>(this T value, IEnumerable<T> values)
            => values.Contains(value);
    }
#pragma warning restore S1118 // Utility classes should not have public constructors
#pragma warning restore CA1050 // Declare types in namespaces
    // End of Extensions
}
