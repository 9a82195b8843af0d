/*
 * Two lazy iterators that yield one output per input, rewriting items that match the predicate by
 * pairing them with a nearby non-matching item.
 */
using System;
using System.Collections.Generic;

namespace alleBex
{
	internal static partial class SequenceIterators
	{
		public static IEnumerable<T> Accumulate<T>(this IEnumerable<T> source,
			Func<T, bool> predicate,
			Func<T, T, T> accumulator)
		{
			List<T> list = null;
			foreach (T item in source)
			{
				if (predicate(item))
				{
					list ??= new();
					list.Add(item);
					continue;
				}
				else if (list is not null)
				{
					foreach (T x in list)
					{
						// Each buffered match is combined with the next non-match. With a null
						// accumulator the non-match repeats, so two buffered matches give it three
						// times.
						yield return accumulator is null ? item : accumulator(x, item);
					}
					list.Clear();
				}
				yield return item;
			}
			// Matches with no later non-match pass through unchanged.
			if (list?.Count > 0)
			{
				foreach (T y in list)
				{
					yield return y;
				}
			}
		}

		public static IEnumerable<T> AccumulateWithTrigger<T>(
			this IEnumerable<T> source,
			Func<T, bool> predicate,
			Func<T,T, T> accumulator)
		{
			var last = default(ValueTuple<bool, T>);
			foreach (var item in source)
			{
				if (predicate(item))
				{
					// Matches seen before any non-match pass through unchanged.
					yield return last.Item1
						? (accumulator is null ? last.Item2 : accumulator(item, last.Item2))
						: item;
					continue;
				}
				last = new(true, item);
				yield return item;
			}
		}
	}
}
