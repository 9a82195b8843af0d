/*
 * Extension helpers for sequences and lists. They append or prepend one item, find the minimum and
 * maximum in one pass, swap two list slots, run an action beside enumeration, and pair up two
 * sequences or adjacent elements. They also compute the population variance, build parent-child
 * pairs and dequeue without throwing. Most are lazy, so their work runs only as a caller
 * enumerates; MinMax, SwapElements, Variance and TryDequeue run at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
	internal static partial class EnumerableExtensions
	{
		public static IEnumerable<ElementType2> AppendItem<ElementType2>(this IEnumerable<ElementType2> collection, ElementType2 item)
		{
			return collection.Concat(new[] { item });
		}

		public static IEnumerable<ElementType2> PrependItem<ElementType2>(this IEnumerable<ElementType2> collection, ElementType2 item)
		{
			return new[] { item }.Concat(collection);
		}

		public static (ElementType2 min, ElementType2 max) MinMax<ElementType2>(this IEnumerable<ElementType2> collection) where ElementType2 : IComparable<ElementType2>
		{
			using (var enumerator = collection.GetEnumerator())
			{
				// An empty source gives (default, default), which looks the same as a source whose
				// smallest and largest values are default.
				if (!enumerator.MoveNext())
					return (default, default);

				var min = enumerator.Current;
				var max = enumerator.Current;

				while (enumerator.MoveNext())
				{
					// The else is enough because min never exceeds max; for 3, 1, 5 min goes 3 to
					// 1, then max goes 3 to 5.
					if (enumerator.Current.CompareTo(min) < 0)
						min = enumerator.Current;
					else if (enumerator.Current.CompareTo(max) > 0)
						max = enumerator.Current;
				}

				return (min, max);
			}
		}

		public static void SwapElements<ElementType2>(this IList<ElementType2> items, int first, int second)
		{
			// Both values are read before either write, so the two slots really exchange contents.
			var p = items[first];
			var q = items[second];

			items[first] = q;
			items[second] = p;
		}

		public static IEnumerable<ElementType2> WhereWithAction<ElementType2>(this IEnumerable<ElementType2> source, Func<ElementType2, bool> condition, Action<ElementType2> providerAction)
		{
			foreach (var item in source)
			{
				yield return item;
				// The action for an item runs only when the consumer asks for the next element, so
				// if enumeration stops at an item, its action is skipped.
				if (condition.Invoke(item))
					providerAction.Invoke(item);
			}
		}

		public static IEnumerable<(ElementType2 pivot, ElementType2 current)> ZipCore<ElementType2>(this IEnumerable<ElementType2> current, IEnumerable<ElementType2> items)
		{
			var enumState = (current.GetEnumerator(), items.GetEnumerator());
			// Pairing ends at the shorter sequence; {1, 2, 3} with {4, 5} yields (1, 4) and (2,
			// 5).
			while (enumState.Item1.MoveNext() && enumState.Item2.MoveNext())
				yield return (enumState.Item1.Current, enumState.Item2.Current);
		}

		public static IEnumerable<(ElementType2 pivot, ElementType2 current)> Zip<ElementType2>(this IEnumerable<ElementType2> current, IEnumerable<ElementType2> items)
		{
			return ZipCore(current, items);
		}

		public static IEnumerable<(ElementType2 pivot, ElementType2 current)> Pairwise<ElementType2>(this IEnumerable<ElementType2> current)
		{
			var enumState = (current.GetEnumerator());
			if (!enumState.MoveNext())
				yield break;
			var previous = enumState.Current;
			while (enumState.MoveNext())
				yield return (previous, previous = enumState.Current);
		}

		public static double Variance(this IEnumerable<double> source)
		{
			var array = source.ToArray();
			// Average throws InvalidOperationException on an empty source. For {1, 3}: mean 2,
			// squared sum 2, result 2 / 2 = 1.
			var mean = array.Average();
			var sum = array.Select(x => (x - mean) * (x - mean)).Sum();

			return sum / array.Length;
		}

		public static IEnumerable<(ElementType2 parent, TResult child)> SelectManyPairsCore<ElementType2, TResult>(this IEnumerable<ElementType2> source, Func<ElementType2, IEnumerable<TResult>> selector)
		{
			// Each item is first yielded with a default child. The source is then enumerated a
			// second time for the selector's children, so {x} with children {a} gives (x,
			// default), (x, a).
			foreach (var item in source)
				yield return (item, default);

			foreach (var item in source)
				foreach (var enumerated in selector((item)))
					yield return (item, enumerated);
		}

		public static IEnumerable<(ElementType2 parent, TResult child)> SelectManyPairs<ElementType2, TResult>(this IEnumerable<ElementType2> source, Func<ElementType2, IEnumerable<TResult>> selector)
		{
			return SelectManyPairsCore(source, selector);
		}

		public static bool TryDequeue<ElementType2>(this Queue<ElementType2> queue, out ElementType2 value)
		{
			// Reports false with a default value in place of the exception Dequeue throws on an
			// empty queue.
			if (queue.IsNullOrEmpty())
			{
				value = default;
				return false;
			}

			value = queue.Dequeue();
			return true;
		}
	}
}
