/*
 * Removes the last occurrence of value's invocation list from source, and returns null if nothing
 * remains.
 */
using System;

namespace alleBex
{
    internal static class SingletonHolder0305
    {
        internal static Delegate Invoke(Delegate source, Delegate value) => Delegate.Remove(source, value);
    }
}
