/*
 * Casts to IDisposable with as, giving null when the object is not disposable.
 */
using System;

namespace alleBex
{
    internal static class DisposableCaster
    {
        internal static IDisposable TryCast(object value) => value as IDisposable;
    }
}
