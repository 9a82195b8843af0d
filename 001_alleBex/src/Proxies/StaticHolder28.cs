/*
 * Runs the given action once on the calling thread; Call and Invoke are identical, and any
 * exception reaches the caller.
 */
using System;

namespace alleBex
{
    internal static class StaticHolder28
    {
        internal static void Call(Action action) => action();

        internal static void Invoke(Action action) => action();
    }
}
