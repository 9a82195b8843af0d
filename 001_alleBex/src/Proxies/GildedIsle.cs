/*
 * Passes a value through GetObjectValue: a boxed value type comes back as a copy, and a reference
 * comes back unchanged.
 */
using System.Runtime.CompilerServices;

namespace alleBex
{
    internal static class GildedIsle
    {
        internal static object Invoke(object value) => RuntimeHelpers.GetObjectValue(value);
    }
}
