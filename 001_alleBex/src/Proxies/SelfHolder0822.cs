/*
 * Builds a new NotSupportedException without throwing it, so callers throw the result themselves;
 * Create, Get and Invoke are identical.
 */
using System;

namespace alleBex
{
    internal static class SelfHolder0822
    {
        internal static Exception Create() => new NotSupportedException();

        internal static Exception Get() => new NotSupportedException();

        internal static Exception Invoke() => new NotSupportedException();
    }
}
