/*
 * Extension helpers over sequences: filters that test each item against a second sequence,
 * wrappers that turn one value or a tuple into a lazy sequence, grouping into dictionaries of
 * arrays, null and blank filtering, and lookups by key frequency. Most are lazy LINQ chains, while
 * UnzipToArrays and GroupToDictionary enumerate their source at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
	internal static partial class EnumerableExtensions
	{
		/// <summary>
		/// Calls list2.Contains once per item, so list2 is enumerated again for each item, and
		/// duplicates in list1 are kept.
		/// </summary>
		public static IEnumerable<T> Except<T>(this IEnumerable<T> list1, IEnumerable<T> list2) =>
			list1.Where(x => !list2.Contains(x));
		/// <summary>
		/// Keeps only the items of list1 that do appear in list2, in list1 order.
		/// </summary>
		public static IEnumerable<T> ExceptBy<T>(this IEnumerable<T> list1, IEnumerable<T> list2) =>
			list1.Where(x => list2.Contains(x));
		public static IEnumerable<T> ToSingleItemEnumerable<T>(this T item)
		{
			yield return item;
		}
		public static IEnumerable<T> ToEnumerable<T>(this (T, T) pair)
		{
			yield return pair.Item1;
			yield return pair.Item2;
		}
		public static IEnumerable<T> ToEnumerable<T>(this (T, T, T) values)
		{
			yield return values.Item1;
			yield return values.Item2;
			yield return values.Item3;
		}
		public static Dictionary<TKey, T[]> GroupToDictionary<T, TKey>(this IEnumerable<T> source, Func<T, TKey> keySelector)
		{
			return source.GroupToDictionary(keySelector, x => x);
		}
		/// <summary>
		/// A null key from keySelector makes ToDictionary throw, and each array keeps source order.
		/// </summary>
		public static Dictionary<TKey, TValue[]> GroupToDictionary<T, TKey, TValue>(this IEnumerable<T> source, Func<T, TKey> keySelector, Func<T, TValue> valueSelector)
		{
			return source
				.GroupBy(keySelector)
				.ToDictionary(g => g.Key, g => g.Select(valueSelector).ToArray());
		}
		/// <summary>
		/// Nulls are dropped before Trim, so " a " yields "a" and "  " yields nothing.
		/// </summary>
		public static IEnumerable<string> TrimNonEmpty(this IEnumerable<string> values)
		{
			return values
				.WhereNotNull()
				.Select(x => x.Trim())
				.Where(x => x.Length != 0);
		}
		public static IEnumerable<T> WhereNotNull<T>(this IEnumerable<T> values) where T : class
		{
			return values.Where(x => x != null);
		}
		public static IEnumerable<T> ReplaceNulls<T>(this IEnumerable<T> values, T fallback) where T : class
		{
			return values.Select(x => x ?? fallback);
		}
		/// <summary>
		/// The fallback is used only for an empty sequence, and a null first item is returned as
		/// is.
		/// </summary>
		public static T FirstOrFallback<T>(this IEnumerable<T> values, T fallback)
		{
			using (IEnumerator<T> enumerator = values.GetEnumerator())
			{
				return enumerator.MoveNext() ? enumerator.Current : fallback;
			}
		}
		public static (T1[], T2[]) UnzipToArrays<T1, T2>(this IEnumerable<(T1, T2)> values)
		{
			List<T1> firstItems = new List<T1>();
			List<T2> secondItems = new List<T2>();
			foreach ((T1, T2) value in values)
			{
				firstItems.Add(value.Item1);
				secondItems.Add(value.Item2);
			}
			return (firstItems.ToArray(), secondItems.ToArray());
		}
		public static bool HasAny<T>(this IEnumerable<T> enumerables)
		{
			return (enumerables.Any() ? 1 : 0) == 1;
		}
		public static bool HasAny<T>(this IEnumerable<T> enumerables, Func<T,bool> predicate)
		{
			return (enumerables.Any(predicate) ? 1 : 0) == 1;
		}
		/// <summary>
		/// OrderByDescending is stable, so on a tie the key seen first wins: for a, b, b, a grouped
		/// by identity, a is returned.
		/// </summary>
		public static T MostFrequent<T, TCriteria>(this IEnumerable<T> values, Func<T, TCriteria> criteria)
		{
			if (!values.HasAny())
				return default;

			return values
				.GroupBy(criteria)
				.OrderByDescending(c => c.Count())
				.First()
				.FirstOrDefault();
		}
		/// <summary>
		/// Yields each distinct non-null key once, whatever its count.
		/// </summary>
		public static IEnumerable<TCriteria> SingletonKeys<T, TCriteria>(this IEnumerable<T> values, Func<T, TCriteria> criteria)
		{
			return values
				.GroupBy(criteria)
				.Where(c => c.Key != null)
				.Select(c => c.Key);
		}
	}
}
