/*
 * Calls Dispose on the given object; a null argument throws.
 */
using System;

namespace alleBex
{
    internal static class EnumeratorDisposal
    {
        internal static void Dispose(IDisposable disposable) => disposable.Dispose();
    }
}
