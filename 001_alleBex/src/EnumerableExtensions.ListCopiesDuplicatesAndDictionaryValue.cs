using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace alleBex
{
    // Members of EnumerableExtensions that first-commit callers use under names no piece defines
    // and that no existing member stands for (/work/renames.md lists the names pointed at existing
    // members).
    internal static partial class EnumerableExtensions
    {
        /// <summary>
        /// Each item once, in the order first seen.
        /// </summary>
        public static IEnumerable<T> DistinctItems<T>(IEnumerable<T> source) => source.Distinct();

        /// <summary>
        /// The items made fit for a pick list: no nulls, each once, in sorted order.
        /// </summary>
        public static IEnumerable<T> Normalize<T>(IEnumerable<T> source) =>
            source.Where(item => item != null).Distinct().OrderBy(item => item);

        /// <summary>
        /// Runs the query once, now, and gives its items as a list, so later steps neither run it
        /// again nor see later changes to its source.
        /// </summary>
        public static List<T> Evaluate<T>(IEnumerable<T> source) => source.ToList();

        /// <summary>
        /// A read-only copy of the items, taken now.
        /// </summary>
        public static IReadOnlyList<T> ToReadOnlyList<T>(IEnumerable<T> source) => new ReadOnlyCollection<T>(source.ToList());

        /// <summary>
        /// The items of an untyped sequence as a list of T (an empty list for null); an item of
        /// another type throws.
        /// </summary>
        public static List<T> ToTypedList<T>(IEnumerable source) => source == null ? new List<T>() : source.Cast<T>().ToList();

        /// <summary>
        /// The first item when every item has the same key, else the default: with no items, or
        /// with items of two or more keys.
        /// </summary>
        public static T SingleOrDefaultBy<T, TKey>(IEnumerable<T> source, Func<T, TKey> keySelector)
        {
            T first = default;
            TKey firstKey = default;
            bool any = false;
            foreach (T item in source)
            {
                TKey key = keySelector(item);
                if (!any)
                {
                    first = item;
                    firstKey = key;
                    any = true;
                }
                else if (!EqualityComparer<TKey>.Default.Equals(key, firstKey))
                {
                    return default;
                }
            }
            return first;
        }

        /// <summary>
        /// The list then holds the items and only them; the list raises one reset at the end
        /// instead of an event for each item.
        /// </summary>
        public static void ReplaceWith<T>(this BindingList<T> list, IEnumerable<T> items)
        {
            List<T> copy = items.ToList();
            bool raise = list.RaiseListChangedEvents;
            list.RaiseListChangedEvents = false;
            try
            {
                list.Clear();
                foreach (T item in copy)
                {
                    list.Add(item);
                }
            }
            finally
            {
                list.RaiseListChangedEvents = raise;
            }
            list.ResetBindings();
        }

        /// <summary>
        /// The items that occur more than once, each once.
        /// </summary>
        public static HashSet<T> CountDuplicate<T>(this IEnumerable<T> source) =>
            new HashSet<T>(source.GroupBy(item => item).Where(group => group.Count() > 1).Select(group => group.Key));

        /// <summary>
        /// The items as an array; an empty array for null.
        /// </summary>
        public static T[] ToArrayOrNew<T>(this IEnumerable<T> source) => source?.ToArray() ?? Array.Empty<T>();

        /// <summary>
        /// The value stored under the key, or the default value when the key is not there.
        /// </summary>
        public static TValue GetValue<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key) =>
            GetValueOrDefault(dictionary, key, default(TValue));
    }
}
