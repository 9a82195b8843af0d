/*
 * Lazy sequence helpers: Project flags each item as first or last, Filter yields items through the
 * first match, and TakeEvery keeps every step-th item.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
	internal static partial class SequenceIterators
	{
		internal static IEnumerable<TResult> Project<TSource, TResult>(this IEnumerable<TSource> source, Func<TSource, bool, bool, TResult> projection)
		{
			return Iterate();

			IEnumerable<TResult> Iterate()
			{
				using (IEnumerator<TSource> sourceEnumerator = source.GetEnumerator())
				{
					if (!sourceEnumerator.MoveNext())
					{
						yield break;
					}
					TSource item = sourceEnumerator.Current;
					// Reading one item ahead shows whether the current item is last; a single-item
					// source projects as (item, true, true).
					bool hasLookahead = sourceEnumerator.MoveNext();
					yield return projection(item, true, !hasLookahead);
					while (hasLookahead)
					{
						item = sourceEnumerator.Current;
						hasLookahead = sourceEnumerator.MoveNext();
						yield return projection(item, false, !hasLookahead);
					}
				}
			}
		}

		internal static IEnumerable<TSource> Filter<TSource>(this IEnumerable<TSource> source, Func<TSource, bool> predicate)
		{
			return Iterate();

			IEnumerable<TSource> Iterate()
			{
				foreach (TSource matchedItem in source)
				{
					// The item is yielded before the predicate is checked, so the first match is
					// included.
					yield return matchedItem;
					if (predicate(matchedItem))
					{
						yield break;
					}
				}
			}
		}

		internal static IEnumerable<TSource> TakeEvery<TSource>(this IEnumerable<TSource> source, int step)
		{
			// With step 3, indices 0, 3 and 6 are kept; step 0 throws DivideByZeroException during
			// enumeration.
			return source.Where((TSource item, int index) => index % step == 0);
		}
	}
}
