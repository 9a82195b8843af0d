/*
 * Returns the first list item matching the predicate, or default(T) when none does.
 */
using System;
using System.Collections.Generic;

namespace alleBex
{
    internal static class EagerKettleHolder
    {
        internal static T Call<T>(List<T> list, Predicate<T> match) => list.Find(match);
    }
}
