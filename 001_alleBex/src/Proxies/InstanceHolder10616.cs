/*
 * Casts a boxed enum and tests whether every bit of the flag is set.
 */
using System;

namespace alleBex
{
    internal static class InstanceHolder10616
    {
        internal static bool Call(object value, Enum flag) => ((Enum)value).HasFlag(flag);
    }
}
