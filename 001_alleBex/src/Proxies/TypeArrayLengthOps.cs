/*
 * Returns the number of types in the array as a long, through its LongLength.
 */
using System;

namespace alleBex
{
    internal static class TypeArrayLengthOps
    {
        internal static long GetLength(Type[] types) => types.LongLength;
    }
}
