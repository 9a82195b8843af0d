/*
 * Passes a sequence to AsyncHelpers.Memoize and returns the memoized sequence it produces.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SequenceConverter
    {
        internal static IEnumerable<T> Memoize<T>(IEnumerable<T> source) => AsyncHelpers.Memoize(source);
    }
}
