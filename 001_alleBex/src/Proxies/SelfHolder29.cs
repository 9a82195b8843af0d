/*
 * Combines two delegates into one invocation list; if either is null, the other is returned.
 */
using System;

namespace alleBex
{
    internal static class SelfHolder29
    {
        internal static Delegate Invoke(Delegate first, Delegate second) => Delegate.Combine(first, second);
    }
}
