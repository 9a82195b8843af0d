/*
 * Returns the managed id of the thread that calls this method.
 */
using System;

namespace alleBex
{
    internal static class SingletonHolder0174
    {
        internal static int Instance2() => Environment.CurrentManagedThreadId;
    }
}
