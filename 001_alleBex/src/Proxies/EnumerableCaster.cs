/*
 * Casts an object to IEnumerable, giving null otherwise; a string also passes this cast.
 */
using System.Collections;

namespace alleBex
{
    internal static class EnumerableCaster
    {
        internal static IEnumerable AsEnumerable(object value) => value as IEnumerable;
    }
}
