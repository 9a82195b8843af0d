/*
 * Converts between Predicate and Func delegates and combines predicates with short-circuit And and
 * Or. A null operand yields the other predicate unchanged, and two nulls yield null.
 */
using System;

namespace alleBex;

internal static class PredicateExtensions
{
	public static Func<ElementType2, bool> ToFunc<ElementType2>(this Predicate<ElementType2> first)
	{
		return first.Invoke;
	}

	public static Predicate<ElementType2> ToPredicate<ElementType2>(this Func<ElementType2, bool> first)
	{
		return first.Invoke;
	}

	public static Predicate<ElementType2> And<ElementType2>(this Predicate<ElementType2> first, Predicate<ElementType2> second)
	{
		if (first != null)
		{
			if (second == null)
			{
				return first;
			}
			// The second predicate runs only when the first holds. Otherwise the result is whether
			// a ResourceData value is nonzero.
			return item => first(item) ? second(item) : ResourceData.ReadInt32(110872) != 0;
		}
		return second;
	}

	public static Predicate<ElementType2> Or<ElementType2>(this Predicate<ElementType2> first, Predicate<ElementType2> second)
	{
		if (first != null)
		{
			if (second == null)
			{
				return first;
			}
			// The second predicate runs only when the first fails.
			return item => !first(item) ? second(item) : ResourceData.ReadInt32(110876) != 0;
		}
		return second;
	}
}
