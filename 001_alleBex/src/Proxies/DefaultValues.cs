/*
 * Both methods return the managed ID of the thread that calls them.
 */
using System;

namespace alleBex
{
    internal static class DefaultValues
    {
        internal static int CurrentThreadId() => Environment.CurrentManagedThreadId;

        internal static int Get() => Environment.CurrentManagedThreadId;
    }
}
