/*
 * Each of the six methods returns the managed ID of the thread that calls it, so any one can stand
 * in for the others.
 */
using System;

namespace alleBex
{
    internal static class Document2
    {
        internal static int Invoke() => Environment.CurrentManagedThreadId;

        internal static int Call() => Environment.CurrentManagedThreadId;

        internal static int Get() => Environment.CurrentManagedThreadId;

        internal static int Create() => Environment.CurrentManagedThreadId;

        internal static int CurrentThreadId() => Environment.CurrentManagedThreadId;

        internal static int GetCurrentThreadId() => Environment.CurrentManagedThreadId;
    }
}
