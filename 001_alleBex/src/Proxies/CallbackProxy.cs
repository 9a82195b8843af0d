/*
 * Invokes an action with one value; a null action throws NullReferenceException.
 */
using System;

namespace alleBex
{
    internal static class CallbackProxy
    {
        internal static void Invoke<T>(Action<T> action, T value) => action(value);
    }
}
