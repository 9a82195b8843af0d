/*
 * Disposes the given object. The five methods differ only in name, and each calls Dispose exactly
 * once, so a null argument throws NullReferenceException rather than being skipped.
 */
using System;

namespace alleBex
{
    internal static class InstanceHolder0177
    {
        internal static void Invoke(IDisposable disposable) => disposable.Dispose();

        internal static void Call(IDisposable disposable) => disposable.Dispose();

        internal static void Release(IDisposable disposable) => disposable.Dispose();

        internal static void DisposeEnumerator(IDisposable disposable) => disposable.Dispose();

        internal static void Dispose(IDisposable disposable) => disposable.Dispose();
    }
}
